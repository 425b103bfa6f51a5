using System;
using TeltaTro.Types;

namespace TeltaTro.Commands
{
    /// <summary>
    /// Extends the CommandId Enum to get the command it represents.
    /// </summary>
    public static class CommandIdEnumExtensions
    {
        /// <summary>
        /// Gets the command from the specified command id as an int.
        /// </summary>
        /// <param name="cmdId">the command id</param>
        /// <returns>the command, or null if none is found</returns>
        public static TeltaTroCommand GetCommand(this int cmdId)
        {
            // An id defined in none of the enums yields null rather than an exception.
            Enum enumCmd = GetTypeForIntId(cmdId);
            return enumCmd == null ? null : GetCommand(enumCmd);
        }

        /// <summary>
        /// Gets the command associated with the specified command enum.
        /// </summary>
        /// <param name="enum">the command id</param>
        /// <returns>the command, or null if none is found</returns>
        public static TeltaTroCommand GetCommand(this Enum @enum)
        {
            // The command is found by convention: for a member Foo marked [Command(typeof(X))],
            // the result is the static property X.Foo.
            var commandAttribute = @enum.GetAttribute<CommandAttribute>();
            if (commandAttribute == null)
                return null;
            if (commandAttribute.CommandType == null)
                return null;
            // The property name must match the member name exactly, case included. A missing or
            // non-public property yields null.
            var property = commandAttribute.CommandType.GetProperty(@enum.ToString());
            if (property == null)
                return null;
            // Passing null as the target works only for a static property. A value that is not a
            // MapBasicCommand comes back as null.
            return property.GetValue(null, null) as MapBasicCommand;
        }

        /// <summary>
        /// Returns the type for the specified command id.
        /// </summary>
        /// <param name="id">the command id</param>
        /// <returns>the command id enum value, or null if none is defined</returns>
        public static Enum GetTypeForIntId(int id )
        {
            // Order matters: when an id is defined in more than one enum, the earliest check wins.
            // Each enum must use int as its underlying type, or IsDefined throws
            // ArgumentException.
            if( Enum.IsDefined(typeof(ApplicationCommandID), id) )
                return (ApplicationCommandID)id;
            if (Enum.IsDefined(typeof(QueryCommandID), id))
                return (QueryCommandID)id;
            if (Enum.IsDefined(typeof(HelpCommandID), id))
                return (HelpCommandID)id;
            if (Enum.IsDefined(typeof(BrowseCommandsID), id))
                return (BrowseCommandsID)id;
            if (Enum.IsDefined(typeof(WindowCommandID), id))
                return (WindowCommandID)id;
            if (Enum.IsDefined(typeof(MapCommandID), id))
                return (MapCommandID)id;
            if (Enum.IsDefined(typeof(TableCommandID), id))
                return (TableCommandID)id;
            if (Enum.IsDefined(typeof(ToolCommandID), id))
                return (ToolCommandID)id;
            if (Enum.IsDefined(typeof(PreferenceCommandID), id))
                return (PreferenceCommandID)id;
            if (Enum.IsDefined(typeof(EditCommandID), id))
                return (EditCommandID)id;
            if (Enum.IsDefined(typeof(RedistrictCommandID), id))
                return (RedistrictCommandID)id;
            if (Enum.IsDefined(typeof(LayerControlCommandID), id))
                return (LayerControlCommandID)id;
            if (Enum.IsDefined(typeof(LayoutCommandID), id))
                return (LayoutCommandID)id;
            if (Enum.IsDefined(typeof(LegendCommandID), id))
                return (LegendCommandID)id;
            if (Enum.IsDefined(typeof(OracleWorkspaceCommandID), id))
                return (OracleWorkspaceCommandID)id;
            if (Enum.IsDefined(typeof(SpatialCommandID), id))
                return (SpatialCommandID)id;
            if (Enum.IsDefined(typeof(WebServicesCommandID), id))
                return (WebServicesCommandID)id;
            if (Enum.IsDefined(typeof(WindowListCommandID), id))
                return (WindowListCommandID)id;
            if( Enum.IsDefined(typeof(TableListCommandID), id) )
                return (TableListCommandID)id;
            return null;
        }
    }
}
