namespace melterel
{
    /// <summary>
    /// The three details stored for one algorithm identifier: the family, such as "RSA", the part
    /// after it, such as "MD5", and the full name that joins them, such as "RSA_MD5".
    /// </summary>
    internal class AlgorithmDetails
    {
        public AlgorithmDetails(string family, string algorithm, string fullName)
        {
            Family = family;
            Algorithm = algorithm;
            FullName = fullName;
        }

        public string Family { get; }

        public string Algorithm { get; }

        public string FullName { get; }
    }
}
