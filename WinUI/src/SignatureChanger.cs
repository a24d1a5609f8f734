/*
 * Constructing the class writes one fixed integer to the console.
 */
using System;

namespace WinUI
{
    public class SignatureChanger
    {
        public SignatureChanger()
        {
            int value = 3453453;
            Console.Write(value);
        }
    }
}
