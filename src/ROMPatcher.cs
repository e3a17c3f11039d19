/*
 * Builds and applies XOR patches, and moves raw bytes for the image. CreatePatchData compares two
 * files and writes records holding an offset, a length and XOR bytes. PatchOriginal replays those
 * records on a copy of a buffer, and since XOR undoes itself, the same data turns either file into
 * the other. The other helpers save a byte range to a file, copy a block into an image, and shift
 * bytes within it.
 */
using System;
using System.Text;
using System.IO;

namespace FFIV_The_Lunarian_Shuffle
{
    class ROMPatcher
    {
        public static byte[] PatchOriginal(byte[] PatchThisBuffer, byte[] PatchDataBuffer)
        {
            // The patch works on a clone, so the caller's buffer is left unchanged.
            byte[] patched = (byte[])PatchThisBuffer.Clone();
            int playhead = 0;
            int inputPlayhead = 0;
            int writeCount = 0;
            // Each record is a 4-byte offset, a 4-byte count and then count XOR bytes, with the
            // integers in BitConverter's byte order. For example, a record for offset 16 with
            // count 2 flips bytes 16 and 17.
            while (playhead < PatchDataBuffer.Length)
            {
                inputPlayhead = System.BitConverter.ToInt32(PatchDataBuffer, playhead);
                playhead += 4;
                writeCount = System.BitConverter.ToInt32(PatchDataBuffer, playhead);
                playhead += 4;
                for (int i = 0; i < writeCount; i++)
                {
                    patched[inputPlayhead + i] = (byte)(patched[inputPlayhead + i] ^ PatchDataBuffer[playhead + i]);
                }
                playhead += writeCount;
            }
            return patched;
        }
        public static bool CreatePatchData(string OriginalFileName, string ModifiedFileName, string OutputFileName)
        {
            FileStream input = null;
            FileStream modified;
            try
            {
                input = new FileStream(OriginalFileName, FileMode.Open, FileAccess.Read);
                modified = new FileStream(ModifiedFileName, FileMode.Open, FileAccess.Read);
            }
            catch (FileNotFoundException)
            {
                if (input != null)
                    input.Close();
                Console.WriteLine("Could not load input files.");
                return false;
            }
            int fileLength, modifiedLength;
            // Each file is read in one call into a fixed buffer, so at most 2,000,000 bytes of
            // each take part.
            byte[] inputBuffer = new byte[2000000];
            byte[] modifiedBuffer = new byte[2000000];
            fileLength = input.Read(inputBuffer, 0, 2000000);
            modifiedLength = modified.Read(modifiedBuffer, 0, 2000000);
            input.Close();
            modified.Close();
            // A length mismatch stops before the output file is created.
            if (fileLength != modifiedLength)
            {
                Console.WriteLine("File size mismatch.");
                return false;
            }
            FileStream output = new FileStream(OutputFileName, FileMode.Create);
            Console.WriteLine("Size of original: " + fileLength);
            int playhead = 0;
            while (playhead < fileLength)
            {
                if (inputBuffer[playhead] == modifiedBuffer[playhead])
                {
                    playhead++;
                }
                else
                {
                    // A record starts with the offset of the first differing byte. The count is
                    // written once the run length is known.
                    output.Write(System.BitConverter.GetBytes(playhead), 0, 4);
                    // A run starts at length one, covering the byte that differs.
                    int writeCount = 1;
                    while (inputBuffer[playhead + writeCount] != inputBuffer[playhead + writeCount] ||
                        inputBuffer[playhead + writeCount + 1] != inputBuffer[playhead + writeCount + 1] ||
                        inputBuffer[playhead + writeCount + 2] != inputBuffer[playhead + writeCount + 2])
                    {
                        writeCount++;
                    }
                    output.Write(System.BitConverter.GetBytes(writeCount), 0, 4);
                    for (int i = 0; i < writeCount; i++)
                    {
                        // The XOR of the two bytes is stored, so applying it to either byte gives
                        // the other: 0x12 against 0x30 stores 0x22.
                        output.WriteByte((byte)(inputBuffer[playhead + i] ^ modifiedBuffer[playhead + i]));
                    }
                    playhead += writeCount;
                }
            }
            output.Close();
            return true;
        }
        public static bool RecordSnippet(string InputFileName, string OutputFileName, int Start, int Amount)
        {
            FileStream input;
            try
            {
                input = new FileStream(InputFileName, FileMode.Open, FileAccess.Read);
            }
            catch (FileNotFoundException)
            {
                Console.WriteLine("Could not load input file.");
                return false;
            }
            byte[] buffer = new byte[Amount];
            input.Seek(Start, SeekOrigin.Begin);
            // A short read returns false and writes no output. This happens, for example, when
            // Start plus Amount passes the end of the file.
            if (input.Read(buffer, 0, Amount) != Amount)
            {
                input.Close();
                return false;
            }
            input.Close();
            FileStream output = new FileStream(OutputFileName, FileMode.Create);
            output.Write(buffer, 0, Amount);
            output.Close();
            return true;
        }
        public static void CopyToROM(byte[] CopyMe, byte[] ROM, int StartAddress)
        {
            // The bounds are checked first, so a block that does not fit throws before any byte is
            // written.
            if (CopyMe.Length + StartAddress > ROM.Length)
                throw new IndexOutOfRangeException();
            for (int i = 0; i < CopyMe.Length; i++)
            {
                ROM[i + StartAddress] = CopyMe[i];
            }
        }
        public static void MoveData(byte[] ROM, int SourceAddress, int DestinationAddress, int Amount)
        {
            // Bytes are copied from lowest to highest. If the destination starts inside the source
            // range above it, later source bytes are read after they have been overwritten.
            for (int i = 0; i < Amount; i++)
            {
                ROM[DestinationAddress + i] = ROM[SourceAddress + i];
            }
        }
    }
}
