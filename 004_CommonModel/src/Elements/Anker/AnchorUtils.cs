using System.Collections.Generic;
using Common.Data.General;
using BrideBex.Common.Data.CadFiles;
using Common.ManholeUtil;
using Common.Data.SewerConstants;

namespace Common.Model.Elements.Anker
{
    public static class AnchorUtils
    {
        /// <summary>
        /// Cache of anchor CAD files keyed by string; it is static, so it is shared across all
        /// instances and threads.
        /// </summary>
        static Dictionary<string, Re2File> ANCHORS_READ = new Dictionary<string, Re2File>();
    }
}
