/*
 * An exception type that adds nothing to Exception except a parameterless constructor.
 */
using System;

namespace YouTube {
    public class DownloadLinkNotFoundException : Exception {
        public DownloadLinkNotFoundException() : base() { }
    }
}
