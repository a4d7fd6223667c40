/*
 * Runs SimpleShtBuilder's console entry point with scripted input and checks the two files it
 * writes for a 3 by 2 map at height 5.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace MapTools.Tests
{
    public class SimpleShtBuilderTests
    {
        [Fact]
        public void Main_WritesShtOfPosHTimes100BigEndianAndEmptySat()
        {
            string name = Path.Combine(Ui.TempDir(), "out");
            var output = new StringWriter();
            TextReader stdin = Console.In;
            TextWriter stdout = Console.Out;
            // The four answers are given in order: 3, then 2, then 5, then the output path without
            // an extension.
            Console.SetIn(new StringReader("3\n2\n5\n" + name + "\n"));
            Console.SetOut(output);
            try
            {
                Assembly.Load("SimpleShtBuilder").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restoring the console in finally keeps a throwing Main from leaving the
                // redirection on for other tests.
                Console.SetIn(stdin);
                Console.SetOut(stdout);
            }

            // 5 * 100 = 500 = 0x01F4, high byte first.
            byte[] sht = File.ReadAllBytes(name + ".sht");
            // 3 * 2 cells at 2 bytes each gives 12 bytes.
            Assert.Equal(12, sht.Length);
            for (int i = 0; i < sht.Length; i += 2)
            {
                Assert.Equal(0x01, sht[i]);
                Assert.Equal(0xF4, sht[i + 1]);
            }
            // The .sat holds one zero byte per cell, which gives 6 bytes.
            Assert.Equal(new byte[6], File.ReadAllBytes(name + ".sat"));
            Assert.EndsWith("Done" + Environment.NewLine, output.ToString());
        }
    }
}
