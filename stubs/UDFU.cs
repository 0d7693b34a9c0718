// Stand-in for the maker's device framework (its UDFU part), which can't be had: the bundle reader
// and the flasher that writes a bundle's images onto a stand-in USB device file.
//
// The UDFU bundle format is the stand-in's own. Binary, little-endian:
//   4 bytes       magic "UDFU" (ASCII)
//   1 byte        length n of the name, then n bytes of the name (ASCII)
//   3 bytes       version: major, minor, sub
//   2 bytes       vendor id
//   2 bytes       product id
//   1 byte        image count k
//   k times:      4 bytes image length l, then l bytes of the image
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace VELRORA.DEVICE_FRAMEWORK.UDFU
{
    public class CUDFUVersion
    {
        public byte Major { get; set; }
        public byte Minor { get; set; }
        public byte Sub { get; set; }
    }

    public class CUDFUFileImageConfig
    {
        public string Name { get; set; }
        public CUDFUVersion Version { get; set; }
        public UInt16 VendorId { get; set; }
        public UInt16 ProductId { get; set; }
        public List<byte[]> Images { get; set; }

        public CUDFUFileImageConfig()
        {
            Version = new CUDFUVersion();
            Images = new List<byte[]>();
        }

        /// <summary>
        /// A device is compatible when its vendor and product id are those that the bundle names.
        /// </summary>
        public bool IsCompatible(IFrameworkDevice p_Device)
        {
            CUSBDevice l_Device = p_Device as CUSBDevice;
            return l_Device != null && l_Device.VendorId == VendorId && l_Device.ProductId == ProductId;
        }
    }

    public class CUDFUFileSerializer
    {
        public RESULT ReadFromBinary(byte[] p_Data, out CUDFUFileImageConfig p_ImageConfig)
        {
            p_ImageConfig = null;
            CUDFUFileImageConfig l_Config = new CUDFUFileImageConfig();
            try
            {
                using (BinaryReader l_Reader = new BinaryReader(new MemoryStream(p_Data)))
                {
                    if (Encoding.ASCII.GetString(l_Reader.ReadBytes(4)) != "UDFU")
                        return RESULT.E_INVALID_FORMAT;

                    l_Config.Name = Encoding.ASCII.GetString(ReadExactly(l_Reader, l_Reader.ReadByte()));
                    l_Config.Version.Major = l_Reader.ReadByte();
                    l_Config.Version.Minor = l_Reader.ReadByte();
                    l_Config.Version.Sub = l_Reader.ReadByte();
                    l_Config.VendorId = l_Reader.ReadUInt16();
                    l_Config.ProductId = l_Reader.ReadUInt16();
                    int l_ImageCount = l_Reader.ReadByte();
                    for (int i = 0; i < l_ImageCount; i++)
                    {
                        l_Config.Images.Add(ReadExactly(l_Reader, l_Reader.ReadInt32()));
                    }
                }
            }
            catch (EndOfStreamException)
            {
                return RESULT.E_END_OF_DATA;
            }
            p_ImageConfig = l_Config;
            return RESULT.E_SUCCESS;
        }

        private static byte[] ReadExactly(BinaryReader p_Reader, int p_Count)
        {
            byte[] l_Bytes = p_Reader.ReadBytes(p_Count);
            if (l_Bytes.Length != p_Count)
                throw new EndOfStreamException();
            return l_Bytes;
        }
    }

    public delegate void FlashProcessEventHandler(CUDFUFlasher p_Flasher, UInt32 p_CurrentImage, UInt32 p_ImageCount, UInt32 p_Percent, double p_kBPerSec);

    public class CUDFUFlasher
    {
        // A block of 2 KB and a pause after each gives some tens of kB/s, as a real transfer takes.
        private const int BLOCK_SIZE = 2048;
        private const int BLOCK_PAUSE_MS = 40;

        private CUSBDevice m_Device;
        private CMessageLogger m_MessageLogger = new CMessageLogger();

        public event FlashProcessEventHandler FlashProcessEvent;

        public CMessageLogger MessageLogger
        {
            get { return m_MessageLogger; }
        }

        public void Create(IFrameworkDevice p_Device)
        {
            m_Device = (CUSBDevice)p_Device;
        }

        /// <summary>
        /// Writes the images one after another from the start of the device, replacing what it
        /// held. The device file is opened by its path for each block, so an unplugged device fails
        /// at the next block.
        /// </summary>
        public RESULT WriteFile(CUDFUFileImageConfig p_ImageConfig)
        {
            try
            {
                using (new FileStream(m_Device.Path, FileMode.Truncate, FileAccess.Write))
                {
                }
                m_MessageLogger.Log("Device " + m_Device.SerialNumber + " opened");

                long l_Offset = 0;
                for (int i = 0; i < p_ImageConfig.Images.Count; i++)
                {
                    byte[] l_Image = p_ImageConfig.Images[i];
                    m_MessageLogger.Log("Image " + (i + 1) + "/" + p_ImageConfig.Images.Count + ": writing " + l_Image.Length + " bytes");
                    Stopwatch l_Stopwatch = Stopwatch.StartNew();

                    for (int l_Written = 0; l_Written < l_Image.Length; )
                    {
                        int l_Block = Math.Min(BLOCK_SIZE, l_Image.Length - l_Written);
                        using (FileStream l_Stream = new FileStream(m_Device.Path, FileMode.Open, FileAccess.Write))
                        {
                            l_Stream.Seek(l_Offset + l_Written, SeekOrigin.Begin);
                            l_Stream.Write(l_Image, l_Written, l_Block);
                        }
                        Thread.Sleep(BLOCK_PAUSE_MS);
                        l_Written += l_Block;

                        if (FlashProcessEvent != null)
                            FlashProcessEvent(this, (UInt32)i, (UInt32)p_ImageConfig.Images.Count, (UInt32)((long)l_Written * 100 / l_Image.Length), l_Written / 1024.0 / l_Stopwatch.Elapsed.TotalSeconds);
                    }
                    l_Offset += l_Image.Length;
                    m_MessageLogger.Log("Image " + (i + 1) + "/" + p_ImageConfig.Images.Count + ": " + l_Image.Length + " bytes written");
                }
            }
            catch (IOException ex)
            {
                m_MessageLogger.Log("Writing to device " + m_Device.SerialNumber + " failed: " + ex.Message);
                m_MessageLogger.Log("Result: " + RESULT.E_DEVICE_ERROR);
                return RESULT.E_DEVICE_ERROR;
            }
            m_MessageLogger.Log("Result: " + RESULT.E_SUCCESS);
            return RESULT.E_SUCCESS;
        }
    }
}
