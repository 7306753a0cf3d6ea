// Stand-in for the third-party Sunisoft.IrisSkin skin engine (not served by any package registry):
// only the members FrmMain sets. It keeps what it is given; skinning itself is not redone.
using System.ComponentModel;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public SkinEngine(Component owner) { }

        public string SerialNumber { get; set; }
        public string SkinFile { get; set; }
        public bool Active { get; set; }
        public string ResSysMenuClose { get; set; }
        public string ResSysMenuMax { get; set; }
        public string ResSysMenuMin { get; set; }
    }
}
