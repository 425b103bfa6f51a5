using TeltaTro.Engine;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;

namespace TeltaTro.L10N
{
	/// <summary>
	/// Localization support for .NET applications.  
    /// 
    /// This class provides simple access to resources stored within an Assembly as managed resources.
    /// It functions as a wrapper around System.Resources.ResourceManager which is more difficult to use correctly.
    /// <para>
    /// These methods throw exceptions of type ResourceNotFoundException and ResourceTypeMismatchException
    /// if the requested resource does not exist in the underlying table or is not of the expected type.
    /// </para>
    /// <para>
    /// Resources are read from the tables named Strings, Bitmaps, Icons and Files, optionally prefixed by the table prefix
    /// supplied to the constructor. Lookups use the current UI culture and fall back to less specific parent cultures.
    /// </para>
    /// </summary>
    public class Resources : IResources
	{
		private Assembly _assembly;
		private string   _resTablePrefix;
        private ResourceManager _stringResourceManager;
        private ResourceManager _bitmapResourceManager;
        private ResourceManager _cursorResourceManager;
        private ResourceManager _iconResourceManager;
        private ResourceManager _fileResourceManager;

        /// <summary>
        /// Construct a Resources object attached to the specified resource assembly.
        /// </summary>
        /// <param name="resourceAssembly">The assembly that contains the resources to be accessed. This argument must not be null.</param>
        public Resources(Assembly resourceAssembly)
        {
            if (resourceAssembly == null)
                throw new ArgumentNullException();

            _assembly = resourceAssembly;
        }

        /// <summary>
        /// Construct a Resources object attached to the specified resource assembly and with a scoping prefix prepended
        /// to any future table references.
        /// </summary>
        /// <param name="resourceAssembly">The assembly that contains the resources to be accessed. This argument must not be null.</param>
        /// <param name="tablePrefix">If non-null, supplies a string that will be prefixed to the resource table name when referenced.
        /// If not null, this string must not be empty.</param>
        public Resources(Assembly resourceAssembly, string tablePrefix) : this(resourceAssembly)
        {
            // A null prefix means no prefix; an empty string is rejected so that a stray leading
            // dot is never produced.
            if (tablePrefix != null && tablePrefix.Length == 0)
                throw new ArgumentException();
            
            _resTablePrefix = tablePrefix;

            // The dot is appended once, so "App" and "App." both give table names such as
            // "App.Strings".
            if (_resTablePrefix != null && !_resTablePrefix.EndsWith("."))
                _resTablePrefix += ".";
        }

        /// <summary>
        /// Get a string resource using the current culture.
        /// </summary>
        /// <param name="resName">The name of the resource.</param>
        /// <returns>If the resource was found, the resource object.</returns>
        public string GetString(string resName)
        {
            VerifyResourceName(resName);
            return (string) GetResource(this.StringResourceManager, resName, typeof(string));
        }

        /// <summary>
        /// Unlike the named tables, this builds a new ResourceManager on every call and does not
        /// check resName, so a null or empty name goes straight to GetObject.
        /// </summary>
        public string GetTableString(string resTable, string resName)
        {
            VerifyResourceName(resTable);
            ResourceManager resMgr = LoadResourceTable(resTable);
            return (string) GetResource(resMgr, resName, typeof(string));
        }

        /// <summary>
        /// Get a string resource using the current culture.  The string resource must be a format string. Then,
        /// the string will be formatted using the supplied arguments array.
        /// </summary>
        /// <param name="resName">The name of the resource.</param>
        /// <param name="args">Formatting arguments.</param>
        /// <returns>If the resource was found, the resource object formatted according to the arguments.</returns>
        public string GetString(string resName, params object[] args)
        {
            // The format string is read with the current UI culture but formatted with the current
            // culture; mismatched placeholders make String.Format throw FormatException.
            return String.Format(GetString(resName), args);
        }

        /// <summary>
        /// Get a Bitmap resource using the current culture.
        /// </summary>
        /// <param name="resName">The name of the resource.</param>
        /// <returns>If the resource was found, the resource object.</returns>
        public Bitmap GetBitmap(string resName)
        {
            VerifyResourceName(resName);
            return (Bitmap) GetResource(this.BitmapResourceManager, resName, typeof(Bitmap));
        }

        /// <summary>
        /// Get a Icon resource using the current culture.
        /// </summary>
        /// <param name="resName">The name of the resource.</param>
        /// <returns>If the resource was found, the resource object.</returns>
        public System.Drawing.Icon GetIcon(string resName)
        {
            VerifyResourceName(resName);
            return (Icon) GetResource(this.IconResourceManager, resName, typeof(Icon));
        }

        /// <summary>
        /// Get a Stream resource using the current culture.  The resource object will be automatically opened
        /// for reading prior to being returned.
        /// </summary>
        /// <param name="resName">The name of the resource.</param>
        /// <returns>If the resource was found, the resource object.</returns>
        public Stream GetFile(string resName)
        {
            VerifyResourceName(resName);
            return (Stream) GetResource(this.FileResourceManager, resName, typeof(Stream));
        }

        private void VerifyResourceName(string resName)
        {
            // An empty name is reported as ArgumentNullException as well as a null one.
            if (resName == null || resName.Length == 0)
                throw new ArgumentNullException();
        }

        private ResourceManager LoadResourceTable(string tableName)
        {
            // Builds the base name from the prefix, for example "App." plus "Bitmaps" gives
            // "App.Bitmaps".
            return new ResourceManager(_resTablePrefix!=null ? _resTablePrefix + tableName : tableName, _assembly);
        }

        private object GetResource(ResourceManager rm, string resName, System.Type resType)
        {
            // GetObject applies the current UI culture and falls back through parent cultures to
            // the neutral resources.
            object res = rm.GetObject(resName);
                
            if (res == null)
                throw new ResourceNotFoundException(resName, rm.BaseName, _assembly);
            else if (resType.IsInstanceOfType(res))
                return res;
            else if (resType == typeof(Stream) && res.GetType() == typeof(byte[]))
                return new MemoryStream((byte[]) res); // Need to convert byte arrays to streams
            else
                throw new ResourceTypeMismatchException(resName, resType, res.GetType());
        }

        private ResourceManager StringResourceManager
        {
            // Each table is created on first use and then reused; the lazy check is not
            // synchronised across threads.
            get
            {
                if (_stringResourceManager == null)
                    _stringResourceManager = LoadResourceTable("Strings");

                return _stringResourceManager;
            }
        }

        private ResourceManager FileResourceManager
        {
            get
            {
                if (_fileResourceManager == null)
                    _fileResourceManager = LoadResourceTable("Files");

                return _fileResourceManager;
            }
        }

        private ResourceManager BitmapResourceManager
        {
            get
            {
                if (_bitmapResourceManager == null)
                    _bitmapResourceManager = LoadResourceTable("Bitmaps");

                return _bitmapResourceManager;
            }
        }

        private ResourceManager IconResourceManager
        {
            get
            {
                if (_iconResourceManager == null)
                    _iconResourceManager = LoadResourceTable("Icons");

                return _iconResourceManager;
            }
        }

        private ResourceManager CursorResourceManager
        {
            get
            {
                if (_cursorResourceManager == null)
                    _cursorResourceManager = LoadResourceTable("Cursors");

                return _cursorResourceManager;
            }
        }
    }
}
