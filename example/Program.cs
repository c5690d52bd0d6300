using System;

namespace melterel
{
    /// <summary>
    /// Looks up each algorithm identifier given on the command line and prints its details, or
    /// the reason it is unknown.
    /// </summary>
    internal class Program
    {
        static void Main(string[] args)
        {
            foreach (string oid in args)
            {
                try
                {
                    AlgorithmDetails details = KeyAlgorithmOidToString.OIDToString(oid);
                    Console.WriteLine(oid + ": " + details.Family + " " + details.Algorithm + " " + details.FullName);
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    Console.WriteLine(oid + ": " + ex.Message);
                }
            }
        }
    }
}
