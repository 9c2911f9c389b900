using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace FileEncryption
{
    public static class EncryptFile
    {
        /// <summary>
        /// Overwrites OutputFile and, while running, appends two bytes to InputFile. A 30-byte
        /// input becomes 32 bytes, and PKCS7 padding then adds a full block, giving 48 bytes of
        /// output.
        /// </summary>
        public static void Encrypt(string InputFile, string OutputFile, string key)
        {
            // The stream for the encrypted file
            FileStream outputfile = new FileStream(OutputFile, FileMode.Create);

            // Null until opened, so the catch block closes it only if it exists.
            FileStream inputfile = null;

            try
            {
                // The stream for the input file
                inputfile = new FileStream(InputFile, FileMode.Open, FileAccess.ReadWrite);

                // Set the Key
                byte[] pswd = Encoding.UTF8.GetBytes(key);

                // Initiate the crypto code
                Aes csp = Aes.Create();
                // The key text must encode to 16, 24 or 32 UTF-8 bytes, or this assignment throws.
                csp.Key = pswd;
                // Decrypt sets the same IV, and the two must stay equal.
                csp.IV = new byte[16];

                // Create the encryptor
                ICryptoTransform ict = csp.CreateEncryptor();

                // Move to the end of the filestream
                inputfile.Seek(0, SeekOrigin.End);

                // Add the state bytes to the end of stream
                inputfile.WriteByte(4);
                // These two bytes are encrypted along with the content. Decrypt cuts exactly two
                // bytes off its output, so both counts must change together.
                inputfile.WriteByte(40);

                // Move to the beginning of the input file 
                inputfile.Seek(0, SeekOrigin.Begin);

                // Create the cryptostream
                CryptoStream cs = new CryptoStream(inputfile, ict, CryptoStreamMode.Read);

                int data = 0;

                // Read the inputfile and write to the outputfile
                while ((data = cs.ReadByte()) != -1)
                {
                    outputfile.WriteByte((byte)data);
                }

                // Take the state bytes off the input file again, so it is left as it was
                inputfile.SetLength(inputfile.Length - 2);

                // Cleanup
                cs.Close();
                cs.Dispose();
                inputfile.Close();
                inputfile.Dispose();
                outputfile.Close();
                outputfile.Dispose();
            }
            catch (Exception e)
            {
                // Cleanup
                inputfile?.Close();
                inputfile?.Dispose();
                outputfile.Close();
                outputfile.Dispose();

                throw e;
            }
        }

        public static void Decrypt(string inputFile, string outputFile, string key)
        {
            // The stream for the encrypted file
            FileStream outputfile = new FileStream(outputFile, FileMode.Create);

            FileStream inputfile = null;

            try
            {
                // The stream for the input file
                inputfile = new FileStream(inputFile, FileMode.Open, FileAccess.ReadWrite);

                // Set the Key
                byte[] pswd = Encoding.UTF8.GetBytes(key);

                // Initiate the crypto code
                Aes csp = Aes.Create();
                csp.Key = pswd;
                csp.IV = new byte[16];

                // Create the decryptor
                ICryptoTransform ict = csp.CreateDecryptor();

                // Create the cryptostream
                CryptoStream cs = new CryptoStream(inputfile, ict, CryptoStreamMode.Read);

                int data = 0;

                // Read the inputfile and write to the outputfile
                while ((data = cs.ReadByte()) != -1)
                {
                    outputfile.WriteByte((byte)data);
                }

                // Truncate the length of the output file by two bytes
                outputfile.SetLength(outputfile.Length - 2);

                // Cleanup
                cs.Close();
                cs.Dispose();
                inputfile.Close();
                inputfile.Dispose();
                outputfile.Close();
                outputfile.Dispose();
            }
            catch (Exception e)
            {
                // Cleanup
                inputfile?.Close();
                inputfile?.Dispose();
                outputfile.Close();
                outputfile.Dispose();

                throw e;
            }
        }
    }
}
