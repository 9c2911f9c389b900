/*
 * Checks for a mode of encrypt or decrypt followed by input path, output path and key, and passes
 * the last three to the matching EncryptFile method.
 */
using System;
using FileEncryption;

namespace FileEncryptionExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 4 || (args[0] != "encrypt" && args[0] != "decrypt"))
            {
                Console.Error.WriteLine("usage: encrypt|decrypt <input> <output> <key>");
                return 2;
            }
            if (args[0] == "encrypt")
                EncryptFile.Encrypt(args[1], args[2], args[3]);
            else
                EncryptFile.Decrypt(args[1], args[2], args[3]);
            // Appending "ed" to the mode gives "encrypted" or "decrypted".
            Console.WriteLine(args[0] + "ed " + args[1] + " into " + args[2]);
            return 0;
        }
    }
}
