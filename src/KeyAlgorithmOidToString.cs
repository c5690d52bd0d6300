/*
 * Turns a dotted object identifier string into an AlgorithmDetails record using one fixed lookup
 * table. A static constructor fills the table once, before the first call to OIDToString. Nothing
 * in the class changes the table afterward, so every later call only reads it. A lookup needs the
 * exact key text. Any identifier that is not a key ends in an exception rather than a default
 * record, even when its parent is stored.
 */
using System;

namespace melterel
{
    /// <summary>
    /// The class holds no instance state. All its data sits in the static table, and callers reach
    /// it only through the static method.
    /// </summary>
    internal class KeyAlgorithmOidToString
    {

        /// <summary>
        /// Keys are OID strings in dotted decimal form, and values are AlgorithmDetails. Hashtable
        /// compares string keys with string equality, which is ordinal, so a key must match
        /// character for character, with no leading zeros, spaces or trailing dot. Values come back
        /// typed as object and need the cast seen in OIDToString.
        /// </summary>
        private static System.Collections.Hashtable oidToAlgorithm;


        /// <summary>
        /// The runtime runs this constructor once, on first use of the type, and guards it so
        /// concurrent first callers see a fully built table. Hashtable.Add throws ArgumentException
        /// for a key that is already present. A duplicate identifier added here would therefore
        /// fail type initialization, and every later call into the class would throw
        /// TypeInitializationException.
        /// </summary>
        static KeyAlgorithmOidToString()
        {
            // 116 is only an initial capacity hint, and it is above the 111 entries added below,
            // so the table need not grow while it is filled. Adding more entries still works; the
            // table resizes itself.
            oidToAlgorithm = new System.Collections.Hashtable(116);
            // Entries for arc nodes, such as this one and the PKCS numbers that follow, repeat the
            // same name in all three AlgorithmDetails arguments. A caller gets the same text
            // whichever of the three it reads.
            oidToAlgorithm.Add("1.2.840.113549", new AlgorithmDetails("RSA", "RSA", "RSA"));
            oidToAlgorithm.Add("1.2.840.113549.1", new AlgorithmDetails("PKCS", "PKCS", "PKCS"));
            oidToAlgorithm.Add("1.2.840.113549.2", new AlgorithmDetails("RSA_HASH", "RSA_HASH", "RSA_HASH"));
            oidToAlgorithm.Add("1.2.840.113549.3", new AlgorithmDetails("RSA_ENCRYPT", "RSA_ENCRYPT", "RSA_ENCRYPT"));

            oidToAlgorithm.Add("1.2.840.113549.1.1", new AlgorithmDetails("PKCS_1", "PKCS_1", "PKCS_1"));
            oidToAlgorithm.Add("1.2.840.113549.1.2", new AlgorithmDetails("PKCS_2", "PKCS_2", "PKCS_2"));
            oidToAlgorithm.Add("1.2.840.113549.1.3", new AlgorithmDetails("PKCS_3", "PKCS_3", "PKCS_3"));
            oidToAlgorithm.Add("1.2.840.113549.1.4", new AlgorithmDetails("PKCS_4", "PKCS_4", "PKCS_4"));
            oidToAlgorithm.Add("1.2.840.113549.1.5", new AlgorithmDetails("PKCS_5", "PKCS_5", "PKCS_5"));
            oidToAlgorithm.Add("1.2.840.113549.1.6", new AlgorithmDetails("PKCS_6", "PKCS_6", "PKCS_6"));
            oidToAlgorithm.Add("1.2.840.113549.1.7", new AlgorithmDetails("PKCS_7", "PKCS_7", "PKCS_7"));
            oidToAlgorithm.Add("1.2.840.113549.1.8", new AlgorithmDetails("PKCS_8", "PKCS_8", "PKCS_8"));
            oidToAlgorithm.Add("1.2.840.113549.1.9", new AlgorithmDetails("PKCS_9", "PKCS_9", "PKCS_9"));
            oidToAlgorithm.Add("1.2.840.113549.1.10", new AlgorithmDetails("PKCS_10", "PKCS_10", "PKCS_10"));
            oidToAlgorithm.Add("1.2.840.113549.1.12", new AlgorithmDetails("PKCS_12", "PKCS_12", "PKCS_12"));

            // From here through the RSA_DH entry, the three arguments differ. The first is RSA,
            // the second names the algorithm, and the third joins the two with an underscore. For
            // example, the key 1.2.840.113549.1.1.4 yields RSA, MD5 and RSA_MD5.
            oidToAlgorithm.Add("1.2.840.113549.1.1.2", new AlgorithmDetails("RSA", "MD2", "RSA_MD2"));
            oidToAlgorithm.Add("1.2.840.113549.1.1.3", new AlgorithmDetails("RSA", "MD4", "RSA_MD4"));
            oidToAlgorithm.Add("1.2.840.113549.1.1.4", new AlgorithmDetails("RSA", "MD5", "RSA_MD5"));
            // Insertion order has no effect on lookups, so placing this key after its siblings .2
            // to .4 changes nothing.
            oidToAlgorithm.Add("1.2.840.113549.1.1.1", new AlgorithmDetails("RSA", "RSA", "RSA_RSA"));
            oidToAlgorithm.Add("1.2.840.113549.1.1.5", new AlgorithmDetails("RSA", "SHA1RSA", "RSA_SHA1RSA"));
            // This key sits under the 1.2.840.113549.1.3 arc, not under 1.1 like the lines above
            // it, yet it follows the same three-part pattern.
            oidToAlgorithm.Add("1.2.840.113549.1.3.1", new AlgorithmDetails("RSA", "DH", "RSA_DH"));
            // From here on, every entry again repeats one name in all three arguments.
            oidToAlgorithm.Add("1.2.840.113549.1.7.1", new AlgorithmDetails("RSA_data", "RSA_data", "RSA_data"));
            oidToAlgorithm.Add("1.2.840.113549.1.7.2", new AlgorithmDetails("RSA_signedData", "RSA_signedData", "RSA_signedData"));
            oidToAlgorithm.Add("1.2.840.113549.1.7.3", new AlgorithmDetails("RSA_envelopedData", "RSA_envelopedData", "RSA_envelopedData"));
            oidToAlgorithm.Add("1.2.840.113549.1.7.4", new AlgorithmDetails("RSA_signEnvData", "RSA_signEnvData", "RSA_signEnvData"));
            oidToAlgorithm.Add("1.2.840.113549.1.7.5", new AlgorithmDetails("RSA_digestedData", "RSA_digestedData", "RSA_digestedData"));
            oidToAlgorithm.Add("1.2.840.113549.1.7.6", new AlgorithmDetails("RSA_encryptedData", "RSA_encryptedData", "RSA_encryptedData"));
            oidToAlgorithm.Add("1.2.840.113549.1.9.1", new AlgorithmDetails("RSA_emailAddr", "RSA_emailAddr", "RSA_emailAddr"));
            oidToAlgorithm.Add("1.2.840.113549.1.9.2", new AlgorithmDetails("RSA_unstructName", "RSA_unstructName", "RSA_unstructName"));
            oidToAlgorithm.Add("1.2.840.113549.1.9.3", new AlgorithmDetails("RSA_contentType", "RSA_contentType", "RSA_contentType"));
            oidToAlgorithm.Add("1.2.840.113549.1.9.4", new AlgorithmDetails("RSA_messageDigest", "RSA_messageDigest", "RSA_messageDigest"));
            oidToAlgorithm.Add("1.2.840.113549.1.9.5", new AlgorithmDetails("RSA_signingTime", "RSA_signingTime", "RSA_signingTime"));
            oidToAlgorithm.Add("1.2.840.113549.1.9.6", new AlgorithmDetails("RSA_counterSign", "RSA_counterSign", "RSA_counterSign"));
            oidToAlgorithm.Add("1.2.840.113549.1.9.7", new AlgorithmDetails("RSA_challengePwd", "RSA_challengePwd", "RSA_challengePwd"));
            oidToAlgorithm.Add("1.2.840.113549.1.9.8", new AlgorithmDetails("RSA_unstructAddr", "RSA_unstructAddr", "RSA_unstructAddr"));
            oidToAlgorithm.Add("1.2.840.113549.1.9.9", new AlgorithmDetails("RSA_extCertAttrs", "RSA_extCertAttrs", "RSA_extCertAttrs"));
            oidToAlgorithm.Add("1.2.840.113549.1.9.15", new AlgorithmDetails("RSA_SMIMECapabilities", "RSA_SMIMECapabilities", "RSA_SMIMECapabilities"));
            // Keys can sit at any depth, and this one is a child of the entry above it. Each key
            // is found only by its own full text, never through its parent.
            oidToAlgorithm.Add("1.2.840.113549.1.9.15.1", new AlgorithmDetails("RSA_preferSignedData", "RSA_preferSignedData", "RSA_preferSignedData"));
            
            oidToAlgorithm.Add("1.2.840.113549.3.2", new AlgorithmDetails("RSA_RC2CBC", "RSA_RC2CBC", "RSA_RC2CBC"));
            oidToAlgorithm.Add("1.2.840.113549.3.4", new AlgorithmDetails("RSA_RC4", "RSA_RC4", "RSA_RC4"));
            oidToAlgorithm.Add("1.2.840.113549.3.7", new AlgorithmDetails("RSA_DES_EDE3_CBC", "RSA_DES_EDE3_CBC", "RSA_DES_EDE3_CBC"));
            oidToAlgorithm.Add("1.2.840.113549.3.9", new AlgorithmDetails("RSA_RC5_CBCPad", "RSA_RC5_CBCPad", "RSA_RC5_CBCPad"));
            
            // Entries under other roots follow. The lookup treats the whole identifier as one
            // opaque string, so its leading components decide nothing.
            oidToAlgorithm.Add("1.2.840.10046", new AlgorithmDetails("ANSI_x942", "ANSI_x942", "ANSI_x942"));
            oidToAlgorithm.Add("1.2.840.10046.2.1", new AlgorithmDetails("ANSI_x942_DH", "ANSI_x942_DH", "ANSI_x942_DH"));
            oidToAlgorithm.Add("1.2.840.10040", new AlgorithmDetails("X957","X957","X957"));
            oidToAlgorithm.Add("1.2.840.10040.4.1", new AlgorithmDetails("X957_DSA","X957_DSA","X957_DSA"));
            // This name holds a space where the other names use underscores, so code that splits
            // names on whitespace will see two words.
            oidToAlgorithm.Add("1.2.840.10040.4.3", new AlgorithmDetails("DATA STRUCTURE", "DATA STRUCTURE", "DATA STRUCTURE"));
            
            // This key has just two components, the shortest in the table. A caller passing 2.5
            // gets the DS entry, while 2 alone is not a key and throws.
            oidToAlgorithm.Add("2.5", new AlgorithmDetails("DS","DS","DS"));
            oidToAlgorithm.Add("2.5.8", new AlgorithmDetails("DSALG","DSALG","DSALG"));
            oidToAlgorithm.Add("2.5.8.1", new AlgorithmDetails("DSALG_CRPT","DSALG_CRPT","DSALG_CRPT"));
            oidToAlgorithm.Add("2.5.8.2", new AlgorithmDetails("DSALG_HASH","DSALG_HASH","DSALG_HASH"));
            oidToAlgorithm.Add("2.5.8.3", new AlgorithmDetails("DSALG_SIGN","DSALG_SIGN","DSALG_SIGN"));
            oidToAlgorithm.Add("2.5.8.1.1", new AlgorithmDetails("DSALG_RSA","DSALG_RSA","DSALG_RSA"));
            
            oidToAlgorithm.Add("1.3.14", new AlgorithmDetails("OIW","OIW","OIW"));
            oidToAlgorithm.Add("1.3.14.3.2", new AlgorithmDetails("OIWSEC","OIWSEC","OIWSEC"));
            // This group covers the numbers 2 through 29 under 1.3.14.3.2, except 5. Lookups of
            // 1.3.14.3.2.5 and 1.3.14.3.2.1 therefore throw.
            oidToAlgorithm.Add("1.3.14.3.2.2", new AlgorithmDetails("OIWSEC_md4RSA","OIWSEC_md4RSA","OIWSEC_md4RSA"));
            oidToAlgorithm.Add("1.3.14.3.2.3", new AlgorithmDetails("OIWSEC_md5RSA","OIWSEC_md5RSA","OIWSEC_md5RSA"));
            oidToAlgorithm.Add("1.3.14.3.2.4", new AlgorithmDetails("OIWSEC_md4RSA2","OIWSEC_md4RSA2","OIWSEC_md4RSA2"));
            oidToAlgorithm.Add("1.3.14.3.2.6", new AlgorithmDetails("OIWSEC_desECB","OIWSEC_desECB","OIWSEC_desECB"));
            oidToAlgorithm.Add("1.3.14.3.2.7", new AlgorithmDetails("OIWSEC_desCBC","OIWSEC_desCBC","OIWSEC_desCBC"));
            oidToAlgorithm.Add("1.3.14.3.2.8", new AlgorithmDetails("OIWSEC_desOFB","OIWSEC_desOFB","OIWSEC_desOFB"));
            oidToAlgorithm.Add("1.3.14.3.2.9", new AlgorithmDetails("OIWSEC_desCFB","OIWSEC_desCFB","OIWSEC_desCFB"));
            oidToAlgorithm.Add("1.3.14.3.2.10", new AlgorithmDetails("OIWSEC_desMAC","OIWSEC_desMAC","OIWSEC_desMAC"));
            oidToAlgorithm.Add("1.3.14.3.2.11", new AlgorithmDetails("OIWSEC_rsaSign","OIWSEC_rsaSign","OIWSEC_rsaSign"));
            oidToAlgorithm.Add("1.3.14.3.2.12", new AlgorithmDetails("OIWSEC_dsa","OIWSEC_dsa","OIWSEC_dsa"));
            oidToAlgorithm.Add("1.3.14.3.2.13", new AlgorithmDetails("OIWSEC_shaDSA","OIWSEC_shaDSA","OIWSEC_shaDSA"));
            oidToAlgorithm.Add("1.3.14.3.2.14", new AlgorithmDetails("OIWSEC_mdc2RSA","OIWSEC_mdc2RSA","OIWSEC_mdc2RSA"));
            oidToAlgorithm.Add("1.3.14.3.2.15", new AlgorithmDetails("OIWSEC_shaRSA","OIWSEC_shaRSA","OIWSEC_shaRSA"));
            oidToAlgorithm.Add("1.3.14.3.2.16", new AlgorithmDetails("OIWSEC_dhCommMod","OIWSEC_dhCommMod","OIWSEC_dhCommMod"));
            oidToAlgorithm.Add("1.3.14.3.2.17", new AlgorithmDetails("OIWSEC_desEDE","OIWSEC_desEDE","OIWSEC_desEDE"));
            oidToAlgorithm.Add("1.3.14.3.2.18", new AlgorithmDetails("OIWSEC_sha","OIWSEC_sha","OIWSEC_sha"));
            oidToAlgorithm.Add("1.3.14.3.2.19", new AlgorithmDetails("OIWSEC_mdc2","OIWSEC_mdc2","OIWSEC_mdc2"));
            oidToAlgorithm.Add("1.3.14.3.2.20", new AlgorithmDetails("OIWSEC_dsaComm","OIWSEC_dsaComm","OIWSEC_dsaComm"));
            oidToAlgorithm.Add("1.3.14.3.2.21", new AlgorithmDetails("OIWSEC_dsaCommSHA","OIWSEC_dsaCommSHA","OIWSEC_dsaCommSHA"));
            oidToAlgorithm.Add("1.3.14.3.2.22", new AlgorithmDetails("OIWSEC_rsaXchg","OIWSEC_rsaXchg","OIWSEC_rsaXchg"));
            oidToAlgorithm.Add("1.3.14.3.2.23", new AlgorithmDetails("OIWSEC_keyHashSeal","OIWSEC_keyHashSeal","OIWSEC_keyHashSeal"));
            oidToAlgorithm.Add("1.3.14.3.2.24", new AlgorithmDetails("OIWSEC_md2RSASign","OIWSEC_md2RSASign","OIWSEC_md2RSASign"));
            oidToAlgorithm.Add("1.3.14.3.2.25", new AlgorithmDetails("OIWSEC_md5RSASign","OIWSEC_md5RSASign","OIWSEC_md5RSASign"));
            oidToAlgorithm.Add("1.3.14.3.2.26", new AlgorithmDetails("OIWSEC_sha1","OIWSEC_sha1","OIWSEC_sha1"));
            oidToAlgorithm.Add("1.3.14.3.2.27", new AlgorithmDetails("OIWSEC_dsaSHA1","OIWSEC_dsaSHA1","OIWSEC_dsaSHA1"));
            oidToAlgorithm.Add("1.3.14.3.2.28", new AlgorithmDetails("OIWSEC_dsaCommSHA1","OIWSEC_dsaCommSHA1","OIWSEC_dsaCommSHA1"));
            oidToAlgorithm.Add("1.3.14.3.2.29", new AlgorithmDetails("OIWSEC_sha1RSASign","OIWSEC_sha1RSASign","OIWSEC_sha1RSASign"));

            oidToAlgorithm.Add("1.3.14.7.2", new AlgorithmDetails("OIWDIR","OIWDIR","OIWDIR"));
            oidToAlgorithm.Add("1.3.14.7.2.1", new AlgorithmDetails("OIWDIR_CRPT","OIWDIR_CRPT","OIWDIR_CRPT"));
            oidToAlgorithm.Add("1.3.14.7.2.2", new AlgorithmDetails("OIWDIR_HASH","OIWDIR_HASH","OIWDIR_HASH"));
            oidToAlgorithm.Add("1.3.14.7.2.3", new AlgorithmDetails("OIWDIR_SIGN","OIWDIR_SIGN","OIWDIR_SIGN"));
            oidToAlgorithm.Add("1.3.14.7.2.2.1", new AlgorithmDetails("OIWDIR_md2","OIWDIR_md2","OIWDIR_md2"));
            oidToAlgorithm.Add("1.3.14.7.2.3.1", new AlgorithmDetails("OIWDIR_md2RSA","OIWDIR_md2RSA","OIWDIR_md2RSA"));
            
            // Entries numbered 1 through 21 under 2.16.840.1.101.2.1.1 follow. The node
            // 2.16.840.1.101.2.1.1 itself has no entry and throws if looked up.
            oidToAlgorithm.Add("2.16.840.1.101.2.1", new AlgorithmDetails("INFOSEC","INFOSEC","INFOSEC"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.1", new AlgorithmDetails("INFOSEC_sdnsSignature","INFOSEC_sdnsSignature","INFOSEC_sdnsSignature"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.2", new AlgorithmDetails("INFOSEC_mosaicSignature","INFOSEC_mosaicSignature","INFOSEC_mosaicSignature"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.3", new AlgorithmDetails("INFOSEC_sdnsConfidentiality","INFOSEC_sdnsConfidentiality","INFOSEC_sdnsConfidentiality"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.4", new AlgorithmDetails("INFOSEC_mosaicConfidentiality","INFOSEC_mosaicConfidentiality","INFOSEC_mosaicConfidentiality"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.5", new AlgorithmDetails("INFOSEC_sdnsIntegrity","INFOSEC_sdnsIntegrity","INFOSEC_sdnsIntegrity"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.6", new AlgorithmDetails("INFOSEC_mosaicIntegrity","INFOSEC_mosaicIntegrity","INFOSEC_mosaicIntegrity"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.7", new AlgorithmDetails("INFOSEC_sdnsTokenProtection","INFOSEC_sdnsTokenProtection","INFOSEC_sdnsTokenProtection"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.8", new AlgorithmDetails("INFOSEC_mosaicTokenProtection","INFOSEC_mosaicTokenProtection","INFOSEC_mosaicTokenProtection"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.9", new AlgorithmDetails("INFOSEC_sdnsKeyManagement","INFOSEC_sdnsKeyManagement","INFOSEC_sdnsKeyManagement"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.10", new AlgorithmDetails("INFOSEC_mosaicKeyManagement","INFOSEC_mosaicKeyManagement","INFOSEC_mosaicKeyManagement"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.11", new AlgorithmDetails("INFOSEC_sdnsKMandSig","INFOSEC_sdnsKMandSig","INFOSEC_sdnsKMandSig"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.12", new AlgorithmDetails("INFOSEC_mosaicKMandSig","INFOSEC_mosaicKMandSig","INFOSEC_mosaicKMandSig"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.13", new AlgorithmDetails("INFOSEC_SuiteASignature","INFOSEC_SuiteASignature","INFOSEC_SuiteASignature"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.14", new AlgorithmDetails("INFOSEC_SuiteAConfidentiality","INFOSEC_SuiteAConfidentiality","INFOSEC_SuiteAConfidentiality"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.15", new AlgorithmDetails("INFOSEC_SuiteAIntegrity","INFOSEC_SuiteAIntegrity","INFOSEC_SuiteAIntegrity"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.16", new AlgorithmDetails("INFOSEC_SuiteATokenProtection","INFOSEC_SuiteATokenProtection","INFOSEC_SuiteATokenProtection"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.17", new AlgorithmDetails("INFOSEC_SuiteAKeyManagement","INFOSEC_SuiteAKeyManagement","INFOSEC_SuiteAKeyManagement"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.18", new AlgorithmDetails("INFOSEC_SuiteAKMandSig","INFOSEC_SuiteAKMandSig","INFOSEC_SuiteAKMandSig"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.19", new AlgorithmDetails("INFOSEC_mosaicUpdatedSig","INFOSEC_mosaicUpdatedSig","INFOSEC_mosaicUpdatedSig"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.20", new AlgorithmDetails("INFOSEC_mosaicKMandUpdSig","INFOSEC_mosaicKMandUpdSig","INFOSEC_mosaicKMandUpdSig"));
            oidToAlgorithm.Add("2.16.840.1.101.2.1.1.21", new AlgorithmDetails("INFOSEC_mosaicUpdatedInteg","INFOSEC_mosaicUpdatedInteg","INFOSEC_mosaicUpdatedInteg"));
            // This last entry hangs off a root that appears nowhere else in the table.
            oidToAlgorithm.Add("1.3.6.1.5.5.7.6.2", new AlgorithmDetails("PKIX_NO_SIGNATURE","PKIX_NO_SIGNATURE","PKIX_NO_SIGNATURE"));
        }

        /// <summary>
        /// Returns the record stored for oid, and it is the same instance on every call with that
        /// key. Hashtable supports reads from several threads at once as long as no thread writes.
        /// No code here writes after the static constructor, so concurrent callers need no lock.
        /// </summary>
        public static AlgorithmDetails OIDToString(string oid)
        {
            // ContainsKey throws ArgumentNullException for a null oid before this check can report
            // anything, so null input and unknown input fail with different exception types. An
            // empty or space-padded string is simply not a key and lands in the branch below.
            if (oidToAlgorithm.ContainsKey(oid) == false)
            {
                // Every identifier not stored above ends here. For example, 1.2.840.113549.1.1.11
                // lands here even though its parent 1.2.840.113549.1.1 is stored, because no
                // prefix or parent lookup is tried.
                throw new ArgumentOutOfRangeException("Invalid Algorithm OID");
            }

            // The cast cannot fail, because the constructor stores only AlgorithmDetails values.
            // ContainsKey followed by the indexer hashes the key twice. That pairing stays correct
            // only while the table is never changed between the two reads.
            return (AlgorithmDetails)(oidToAlgorithm[oid]);
        }
    }    
}
