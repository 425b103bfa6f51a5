// Stand-in for Syncfusion's FormatsCollection (paid licence, not used): the named text colours that
// an EditControl language's lexems refer to.
using System.Collections.Generic;
using System.Windows.Media;

namespace Syncfusion.Windows.Edit
{
    public class FormatsCollection : List<EditFormat>
    {
    }

    /// <summary>
    /// A colour for the lexems whose FormatName is Name.
    /// </summary>
    public class EditFormat
    {
        public string Name { get; set; }

        public Brush Foreground { get; set; }
    }
}
