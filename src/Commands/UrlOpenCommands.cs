using System;
using System.Diagnostics;
using TeltaTro.Mapping;

namespace TeltaTro.Commands
{
    /// <summary>
    /// opens urls
    /// </summary>
    public class UrlOpenCommands : SimpleCommandBase
    {
        /// <summary>
        /// Returns true if this method instance can execute with the given parameter
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Executes the method instance with the given parameter
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        public override void Execute(object parameter)
        {
            Uri uri;
            // Only absolute URIs open. A non-string parameter, or a relative one such as
            // "help/index.html", is ignored.
            if (!Uri.TryCreate(parameter as string, UriKind.RelativeOrAbsolute, out uri) || !uri.IsAbsoluteUri)
                return;
            // The shell opens the URI with its registered handler, for example the default
            // browser.
            Process.Start(new ProcessStartInfo(uri.AbsoluteUri) { UseShellExecute = true });
        }
    }
}
