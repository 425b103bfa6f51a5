using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace TeltaTro.Engine
{
    /// <summary>
    /// The exception for a missing managed resource. 
    /// </summary>
    [Serializable()]
    public class ResourceNotFoundException : ApplicationException
    {
        private const string messageTemplate = "Cannot find resource {0} in table {1} within assembly {2}.";

        private string _resourceId;
        private string _resourceTable;
        private Assembly _assembly;

        /// <summary>
        /// Construct a ResourceNotFoundException instance with the resource identifier, resource table name,
        /// and reference to the assembly containing the resource.
        /// </summary>
        /// <param name="resId">The resource ID to be reported by the exception. This argument may not be null.</param>
        /// <param name="resTable">The resource table name to be reported by the exception. This argument may not be null.</param>
        /// <param name="assembly">The assembly containing the reported resource. This argument may not be null.</param>
        public ResourceNotFoundException(string resId, string resTable, Assembly assembly) : base()
        {
            // An empty identifier or table is rejected as well as null, so the message never has a
            // blank slot.
            if (resId == null || resId.Length == 0)
                throw new ArgumentException();
            if (resTable == null || resTable.Length == 0)
                throw new ArgumentException();
            if (assembly == null)
                throw new ArgumentNullException();

			_resourceId = resId;
			_resourceTable = resTable;
            _assembly = assembly;
        }

        /// <summary>
        /// The formatted message that includes the resource identifier and resource table name.
        /// </summary>
        public override string Message
		{
			get
			{
				// Only the assembly's simple name goes into the message, not its full display
				// name.
				return string.Format(messageTemplate, _resourceId, _resourceTable, _assembly.GetName().Name);
			}
		}

        /// <summary>
        /// The resource identifier as supplied to the constructor.
        /// </summary>
        public string ResourceId
        {
            get
            {
                return _resourceId;
            }
        }

        /// <summary>
        /// The resource table as supplied to the constructor.
        /// </summary>
        public string ResourceTable
        {
            get
            {
                return _resourceTable;
            }
        }

        /// <summary>
        /// The resource assembly as supplied to the constructor.
        /// </summary>
        public Assembly Assembly
        {
            get
            {
                return _assembly;
            }
        }
    }

    /// <summary>
    /// The exception for when a resource is found but does not have the expected type.
    /// </summary>
    [Serializable()]
	public class ResourceTypeMismatchException : ApplicationException
	{
		private const string messageTemplate = "Resource {0} is type {1}; expected type {2}.";

		private string _resourceId;
		private Type _expectedType;
		private Type _actualType;

        /// <summary>
        /// Constructs a ResourceTypeMismatchException instance with the resource identifier, expected resource type,
        /// and actual resource type.
        /// </summary>
        /// <param name="resId">The resource ID to be reported by the exception. This argument may not be null.</param>
        /// <param name="expectedType">The System.Type of the resource object as expected by the container. This argument must not be null.</param>
        /// <param name="actualType">The System.Type of the resource object that was actually found by the container. This argument must not be null.</param>
        public ResourceTypeMismatchException(string resId, Type expectedType, Type actualType) : base()
		{
            if (resId == null || resId.Length == 0)
                throw new ArgumentException();
            if (expectedType == null)
                throw new ArgumentNullException();
            if (actualType == null)
                throw new ArgumentNullException();

            _resourceId = resId;
			_expectedType = expectedType;
			_actualType = actualType;
		}

        /// <summary>
        /// The formatted message that includes the resource identifier, actual type, and expected type.
        /// </summary>
        public override string Message
		{
			get
			{
				return string.Format(messageTemplate, _resourceId, _actualType.ToString(),
                    _expectedType.ToString());
			}
		}

        /// <summary>
        /// The resource identifier as supplied to the constructor.
        /// </summary>
        public string ResourceId
        {
            get
            {
                return _resourceId;
            }
        }
	}

    /// <summary>
    /// Maintains a managed resource container for TeltaTro .NET resources.  This class maintains the product's resource set with methods
    /// to access bitmap, icon, file, and string resources. This extended class adds support for TeltaTro specific resources.
    /// </summary>
    public class Resources : L10N.Resources
    {
#pragma warning disable CA1401 // P/Invokes should not be visible
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateDIBSection(IntPtr hdc, [In, MarshalAs(UnmanagedType.LPStruct)]BITMAPINFO pbmi, uint iUsage, out IntPtr ppvBits, IntPtr hSection, uint dwOffset);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateBitmap(int nWidth, int nHeight, uint cPlanes, uint cBitsPerPixel, IntPtr ppvBits);

        [DllImport("gdi32.dll")]
        private static extern long GetBitmapBits(IntPtr hBmp, int cBytes, IntPtr lpBits);

        [DllImport("gdi32.dll")]
        private static extern long SetBitmapBits(IntPtr hBmp, int cBytes, IntPtr lpBits);

        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(System.IntPtr hHwnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(System.IntPtr hDC, System.IntPtr hHwnd);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        private static extern bool GdiFlush();

        [DllImport("gdi32.dll")]
        private static extern uint SetDIBColorTable(IntPtr hdc, int uStartIndex, int cEntries, [In, MarshalAs(UnmanagedType.LPArray)] uint[] pColors);

        [DllImport("gdi32.dll")]
        private static extern int SetDIBits(IntPtr hdc, IntPtr hBmp, int uStartScan, int cScanLines, IntPtr lpvBits, [In, MarshalAs(UnmanagedType.LPStruct)]BITMAPINFO pbmi, uint iUsage);

        [DllImport("gdi32.dll")]
        private static extern int SetStretchBltMode(IntPtr hdc, int iStretchMode);

        [DllImport("gdi32.dll")]
        private static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int nHeightDest, IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, int nWidthSrc, int nHeightSrc, uint dwRop);

        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int nHeightDest, IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, uint dwRop);
#pragma warning restore CA1401 // P/Invokes should not be visible

        /// <summary>
        /// Construct a Resources object attached to the specified resource assembly.
        /// </summary>
        /// <param name="resourceAssembly">The assembly that contains the resources to be accessed. This argument must not be null.</param>
        public Resources(Assembly resourceAssembly) : base(resourceAssembly)
        {
        }

        /// <summary>
        /// Construct a Resources object attached to the specified resource assembly and with a scoping prefix prepended
        /// to any future table references.
        /// </summary>
        /// <param name="resourceAssembly">The assembly that contains the resources to be accessed. This argument must not be null.</param>
        /// <param name="tablePrefix">If non-null, supplies a string that will be prefixed to the resource table name when referenced.
        /// If not null, this string must not be empty.</param>
        public Resources(Assembly resourceAssembly, string tablePrefix) : base(resourceAssembly, tablePrefix)
        {
        }

        /// <summary>
        /// The number of TeltaTro Pro system pattern resources.
        /// </summary>
        public const int PatternBitmapCount = 165;

        /// <summary>
        /// Gets the pattern cell bitmap resource for the indicated pattern identifier. (This is a monochrome bitmap.)
        /// </summary>
        /// <param name="patternId">The pattern identifier. (This is a value from 1 to 165. Use the Styles.PatternNoFill constant for the zero pattern.)</param>
        /// <returns>The pattern bitmap.</returns>
        /// <exception cref="TeltaTro.Engine.ResourceNotFoundException">Thrown if the specified pattern was not found by this assembly.</exception>
        public Bitmap GetPatternBitmap(int patternId)
        {
            // PadLeft adds a zero only below 10: pattern 7 becomes "Pat07", pattern 12 "Pat12",
            // pattern 165 "Pat165".
            string resName = "Pat" + patternId.ToString().PadLeft(2, '0');
            return GetBitmap(resName);
        }

        /// <summary>
        /// Gets the pattern cell bitmap resource for the indicated pattern identifier. (This is a monochrome bitmap.)
        /// </summary>
        /// <param name="patternId">The pattern identifier. (This is a value from 1 to 165. Use the Styles.PatternNoFill constant for the zero pattern.)</param>
        /// <returns>The pattern bitmap.</returns>
        /// <exception cref="TeltaTro.Engine.ResourceNotFoundException">Thrown if the specified pattern was not found by this assembly.</exception>
        public IntPtr GetPatternHBitmap(int patternId)
        {
            Bitmap pattern = this.GetPatternBitmap(patternId);
            
            // GetBitmap throws when the resource is missing or mistyped, so this branch only runs
            // if a null bitmap is returned some other way.
            if (pattern != null)
                return this.GetPatternHBitmap(pattern);
            else
                return IntPtr.Zero;
        }

        internal IntPtr GetPatternHBitmap(Bitmap bitmap)
        {
            // GetHbitmap creates a new GDI bitmap that this method deletes once the monochrome
            // copy exists.
            IntPtr patHBitmap = bitmap.GetHbitmap();
            IntPtr patHBM = ConvertBitmapTo1BPP(patHBitmap, bitmap.Width, bitmap.Height);

            DeleteObject(patHBitmap);

            // The caller owns the returned handle and must release it with DeleteObject; it is
            // IntPtr.Zero when the conversion failed.
            return patHBM;
        }

        /// <summary>
        /// Returns an array of all pattern bitmap resources.
        /// </summary>
        /// <returns>The array of patterns. Each element of the array will be a monochrome bitmap resource.</returns>
        /// <exception cref="TeltaTro.Engine.ResourceNotFoundException">Thrown if any of the expected pattern bitmaps were not found by this assembly.</exception>
        public IntPtr[] GetPatternHBitmaps()
        {
            // Slot i holds pattern i + 1, so index 0 is pattern 1; pattern 0 is not included.
            IntPtr[] pats = new IntPtr[PatternBitmapCount];

            for (int i = 0; i < PatternBitmapCount; i++)
                pats[i] = this.GetPatternHBitmap(i + 1);

            return pats;
        }

        #region Internal Methods

        /// <summary>
        /// Converts in two steps: the source is first drawn into a 24-bit DIB section, then blitted
        /// into a two-colour DIB so GDI maps each pixel to black or white; the bits are finally
        /// copied into a device-dependent 1-bit bitmap.
        /// </summary>
        private IntPtr ConvertBitmapTo1BPP(IntPtr hOrigBitmap, int nWidth, int nHeight)
        {
            IntPtr hDisplayMemoryBitmap = IntPtr.Zero;
            IntPtr hTempMemoryBitmap = IntPtr.Zero;

            IntPtr hMono = IntPtr.Zero;

            IntPtr hScreenDC = IntPtr.Zero;
            IntPtr hOrigMemoryDC = IntPtr.Zero;
            IntPtr hTempMemoryDC = IntPtr.Zero;
            IntPtr hDisplayMemoryDC = IntPtr.Zero;

            IntPtr hOldBitmap = IntPtr.Zero;
            IntPtr hOldTempMemoryBitmap = IntPtr.Zero;
            IntPtr hOldDisplayMemoryBitmap = IntPtr.Zero;

            try
            {
                // A null window handle returns the screen DC, which must go back through ReleaseDC
                // rather than DeleteDC.
                hScreenDC = GetDC(System.IntPtr.Zero);
                hOrigMemoryDC = CreateCompatibleDC(hScreenDC);
                hTempMemoryDC = CreateCompatibleDC(hScreenDC);
                hDisplayMemoryDC = CreateCompatibleDC(hScreenDC);

                //now initialize the bitmap itself

                BITMAPINFO bmi = new BITMAPINFO(nWidth, nHeight, 24);
                IntPtr pBits;

                // Usage 0 means the colour table holds RGB values; the 24-bit section has no
                // colour table.
                hDisplayMemoryBitmap = CreateDIBSection(hScreenDC, bmi, 0, out pBits, new IntPtr(0), 0);
                hOldTempMemoryBitmap = SelectObject(hTempMemoryDC, hDisplayMemoryBitmap);

                // pBits is reset because the same variable receives the bits pointer of the
                // monochrome section below.
                bmi = null; // Required to release all unmanaged resources
                pBits = IntPtr.Zero;

                hOldBitmap = SelectObject(hOrigMemoryDC, hOrigBitmap);
                // 0xCC0020 is SRCCOPY, a plain copy; equal source and destination sizes make this
                // a one-to-one copy.
                StretchBlt(hTempMemoryDC, 0, 0, nWidth, nHeight, hOrigMemoryDC, 0, 0, nWidth, nHeight, 0xCC0020); 

                bmi = new BITMAPINFO(nWidth, nHeight, 1);
                // Two entries make a palette of index 0 black and index 1 white, matching the
                // two-element array marshalled at offset 40.
                bmi.bmih.biClrUsed = 2;
                bmi.dwColors = new uint[2];
                
		// Colour table entries are 0x00RRGGBB, so all three channels at 255 give 0x00FFFFFF.
		uint white = ((uint)255) << 16 | ((uint)255) << 8 | ((uint)255);
                bmi.dwColors[0] = (uint)0;
                bmi.dwColors[1] = white;

                hMono = CreateDIBSection(hScreenDC, bmi, 0, out pBits, new IntPtr(0), 0);

                hOldDisplayMemoryBitmap = SelectObject(hDisplayMemoryDC, hMono);
                BitBlt(hDisplayMemoryDC, 0, 0, nWidth, nHeight, hTempMemoryDC, 0, 0, 0xCC0020);
                // GDI may batch drawing calls; flushing ensures the blit has written into pBits
                // before those bits are read.
                GdiFlush();

                // create a monochrome bitmap and copy the bits of the monochrome section into it

                hTempMemoryBitmap = CreateBitmap(nWidth, nHeight, 1, 1, new IntPtr(0));

                // The bits and header of the monochrome section are used together, so the palette
                // maps index 0 to black and 1 to white.
                SetDIBits(hScreenDC, hTempMemoryBitmap, 0, nHeight, pBits, bmi, 0);
                return hTempMemoryBitmap;
            }
            catch
            {
                if (hTempMemoryBitmap != IntPtr.Zero)
                {
                    DeleteObject(hTempMemoryBitmap);
                    hTempMemoryBitmap = IntPtr.Zero;
                }

                return hTempMemoryBitmap;
            }
            finally
            {
                // Each DC gets its original bitmap selected back before deletion, because a bitmap
                // cannot be deleted while it is selected into a DC.
                if (hOrigMemoryDC != IntPtr.Zero)
                {
                    SelectObject(hOrigMemoryDC, hOldBitmap);
                    DeleteDC(hOrigMemoryDC);
                }
                if (hDisplayMemoryDC != IntPtr.Zero)
                {
                    SelectObject(hDisplayMemoryDC, hOldDisplayMemoryBitmap);
                    DeleteDC(hDisplayMemoryDC);
                }
                if (hTempMemoryDC != IntPtr.Zero)
                {
                    SelectObject(hTempMemoryDC, hOldTempMemoryBitmap);
                    DeleteDC(hTempMemoryDC);
                }

                if (hDisplayMemoryBitmap != IntPtr.Zero)
                    DeleteObject(hDisplayMemoryBitmap);

                if (hMono != IntPtr.Zero)
                    DeleteObject(hMono);

                if (hScreenDC != IntPtr.Zero)
                    ReleaseDC(System.IntPtr.Zero, hScreenDC);
            }
        }

#pragma warning disable CA1051 // Visible instance fields
#pragma warning disable CA1815 // Override equals and operator equals on value types
        /// <summary>
        /// Explicit offsets reproduce the 40-byte layout of the native BITMAPINFOHEADER that GDI
        /// expects.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal class BITMAPINFOHEADER
        {
            [FieldOffset(0)]
            public uint biSize;
            [FieldOffset(4)]
            public int biWidth;
            [FieldOffset(8)]
            public int biHeight;
            [FieldOffset(12)]
            public Int16 biPlanes;
            [FieldOffset(14)]
            public Int16 biBitCount;
            [FieldOffset(16)]
            public uint biCompression;
            [FieldOffset(20)]
            public uint biSizeImage;
            [FieldOffset(24)]
            public int biXPelsPerMeter;
            [FieldOffset(28)]
            public int biYPelsPerMeter;
            [FieldOffset(32)]
            public uint biClrUsed;
            [FieldOffset(36)]
            public uint biClrImportant;

            public BITMAPINFOHEADER(int nWidth, int nHeight, int nBPP)
            {
                // biSize 40 is the header length GDI checks to identify this header version.
                this.biSize = 40;
                this.biWidth = nWidth;
                // A positive height marks a bottom-up bitmap whose first scan line is the bottom
                // row.
                this.biHeight = nHeight;
                this.biPlanes = 1;
                this.biBitCount = (short)nBPP;
                // Compression 0 means uncompressed RGB, and zero size and colour counts let GDI
                // derive them from the width, height and bit count.
                this.biCompression = this.biSizeImage = this.biClrUsed = this.biClrImportant = 0;
                this.biXPelsPerMeter = this.biYPelsPerMeter = 0;
            }
        }

        [StructLayout(LayoutKind.Explicit)]
        internal class BITMAPINFO
        {
            [FieldOffset(0)]
            public BITMAPINFOHEADER bmih;
            /// <summary>
            /// The colour table starts directly after the 40-byte header; ByValArray with SizeConst
            /// 2 marshals exactly two entries inline.
            /// </summary>
            [FieldOffset(40)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst= 2)]
            public uint[] dwColors;

            public BITMAPINFO(int nWidth, int nHeight, int nBPP)
            {
                this.bmih = new BITMAPINFOHEADER(nWidth, nHeight, nBPP);
            }
        }
#pragma warning restore CA1815 // Override equals and operator equals on value types
#pragma warning restore CA1051 // Visible instance fields

        #endregion
    }
}
