using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using TeltaTro.Commands;
using TeltaTro.Types;

namespace TeltaTro.Controls.Resources {
    /// <summary>
    /// A resource manager that will check for dynamic resources (from command manifest) before falling back on the
    /// standard resource manager for the Proper assemblies.
    /// </summary>
    /// <seealso cref="System.Resources.ResourceManager" />
    public class GartaTixResourceManager : ResourceManager
    {
        /// <summary>
        /// The resource format for building resource keys based on command names and type of text
        /// needed.
        /// </summary>
        public const string ResourceFormat = "Command_{0}_{1}";

        /// <summary>
        /// The dynamic resource dictionary.
        /// </summary>
        private static IDictionary<string, string> _dynamicResources;

        /// <summary>
        /// Prevent <see cref="ArgumentNullException"/> when evaluating Visual Studio designer, as it can call this utility
        /// class resulting in <see cref="ResourceManager"/> being created with a null type.
        /// </summary>
        public GartaTixResourceManager() : base("TeltaTro.Controls.Properties.Resources", typeof(Properties.Resources).Assembly) { }

        /// <summary>
        /// Initializes the <see cref="GartaTixResourceManager"/> class.
        /// </summary>
        static GartaTixResourceManager()
        {
            // Any failure while opening or reading the manifest is swallowed, leaving
            // _dynamicResources null so every lookup falls through to the compiled resources.
            try
            {
                // try to read current send command list
                List<GartaTixCommand> commands = null;
                // The path is resolved against the current working directory, so the same relative
                // manifest name can point at different files depending on where the process
                // starts.
                using (var fileReader = new XmlTextReader(System.IO.Path.GetFullPath(TeltaTroInternal.DynamicResourceFile)))
                {
                    // DTDs are refused and no resolver is set, so the manifest cannot pull in
                    // external entities or files while it is parsed.
                    fileReader.DtdProcessing = DtdProcessing.Prohibit;
                    fileReader.XmlResolver = null;
                    try
                    {
                        // Deserialization starts at the first ArrayOfGartaTixCommand element; if
                        // the file has none, commands stays null and no overrides are built.
                        if (fileReader.ReadToDescendant("ArrayOfGartaTixCommand"))
                        {
                            var serializer = new XmlSerializer(typeof(List<GartaTixCommand>));
                            commands = (List<GartaTixCommand>) serializer.Deserialize(fileReader.ReadSubtree());
                        }
                    }
                    catch
                    {
                        // A malformed command list is treated the same as a missing one: no
                        // overrides at all, rather than a partial set.
                        commands = null;
                    }
                }

                if (commands != null)
                {
                    // Keys compare case-insensitively, so "Command_Open_Label" and
                    // "command_open_label" are the same entry.
                    var resourceOverrides =
                        new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                    foreach (var command in commands)
                    {
                        // Dictionary.Add throws on a duplicate key, so a command name repeated in
                        // the manifest stops at its first clashing key; entries already added for
                        // it stay, and its remaining fields are skipped.
                        try
                        {
                            // Without a name no key can be built, so the whole entry is ignored.
                            if (string.IsNullOrWhiteSpace(command.Name)) continue;

                            // Blank override values are not stored, so a lookup for them falls
                            // back to the compiled resource text. For a command named "Open", this
                            // key is "Command_Open_Label".
                            if (!string.IsNullOrWhiteSpace(command.DisplayText))
                                resourceOverrides.Add(string.Format(ResourceFormat, command.Name, "Label"),
                                    command.DisplayText);

                            if (!string.IsNullOrWhiteSpace(command.ToolTipText))
                                resourceOverrides.Add(string.Format(ResourceFormat, command.Name, "ToolTip_Text"),
                                    command.ToolTipText);

                            if (!string.IsNullOrWhiteSpace(command.ToolTipDescription))
                                resourceOverrides.Add(string.Format(ResourceFormat, command.Name, "ToolTip_Description"),
                                    command.ToolTipDescription);

                            if (!string.IsNullOrWhiteSpace(command.ToolTipDisabledText))
                                resourceOverrides.Add(
                                    string.Format(ResourceFormat, command.Name, "ToolTip_DisabledText"),
                                    command.ToolTipDisabledText);

                            if (!string.IsNullOrWhiteSpace(command.SmallIcon))
                                resourceOverrides.Add(string.Format(ResourceFormat, command.Name, "SmallIcon"), command.SmallIcon);

                            if (!string.IsNullOrWhiteSpace(command.LargeIcon))
                                resourceOverrides.Add(string.Format(ResourceFormat, command.Name, "LargeIcon"), command.LargeIcon);

                            if (!string.IsNullOrWhiteSpace(command.MenuItemText))
                                resourceOverrides.Add(string.Format(ResourceFormat, command.Name, "MenuItemText"),
                                    command.MenuItemText);

                            if (!string.IsNullOrWhiteSpace(command.MenuItemToggleText))
                                resourceOverrides.Add(
                                    string.Format(ResourceFormat, command.Name, "MenuItemToggleText"),
                                    command.MenuItemToggleText);

                            // Unlike the other fields, a KeyGesture key is always added, with null
                            // when blank, so GetString returns null for it instead of the compiled
                            // gesture; a blank gesture in the manifest removes the shortcut.
                            resourceOverrides.Add(string.Format(ResourceFormat, command.Name, "KeyGesture"),
                                string.IsNullOrWhiteSpace(command.KeyGesture) ? null : command.KeyGesture);
                        }
                        catch
                        {
                            // fail silently
                        }
                    }

                    // An empty override set leaves the field null, so lookups skip the dictionary
                    // entirely.
                    if (resourceOverrides.Any()) _dynamicResources = resourceOverrides;
                }
            }
            catch
            {
                // fail silently
            }
        }

        /// <summary>
        /// Releases the dynamic resources.
        /// </summary>
        public static void ReleaseDynamicResources()
        {
            // After release every lookup goes to the compiled resources; the manifest is not read
            // again, because the static constructor runs only once.
            if (_dynamicResources == null) return;
            _dynamicResources.Clear();
            _dynamicResources = null;
        }

        /// <summary>
        /// Gets the specified override string value from the dynamic resources.
        /// </summary>
        /// <param name="name">Resource name.</param>
        /// <returns>Override string value of the resource, or null if there is none.</returns>
        public static string GetOverrideString(string name)
        {
            // Null or blank names have no override and return null.
            if (string.IsNullOrWhiteSpace(name)) return null;
            
            // A key stored with a null value (a blank KeyGesture) also returns null here, the same
            // as no override.
            if (_dynamicResources != null && _dynamicResources.TryGetValue(name, out string value)) return value;

            return null;
        }

        /// <summary>
        /// Gets the specified string value from resources.
        /// </summary>
        /// <param name="name">Resource name.</param>
        /// <param name="culture">The culture to use for resource lookup.</param>
        /// <returns>Localized string value of the resource.</returns>
        public override string GetString(string name, CultureInfo culture)
        {
            // Blank names return null here instead of being passed to the base lookup.
            if (string.IsNullOrWhiteSpace(name)) return null;
            
            // An override wins even when its value is null, so the base lookup is never reached
            // for that key.
            if (_dynamicResources != null && _dynamicResources.TryGetValue(name, out string value)) return value;

            return base.GetString(name, culture);
        }
    }
}
