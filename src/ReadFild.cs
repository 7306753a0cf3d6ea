/*
 * Lists every file under a root folder, including subfolders, as name and full-path pairs, and
 * declares INFReader as an IniReaderWriter used for INF files. filinfo stays null until ReadFied
 * runs, and each call replaces it.
 */
using System.Collections.Generic;
using System.IO;

namespace EnviorEib3._5
{
    /// <summary>
    /// 读取文件夹下的全部文件(含子文件夹)
    /// </summary>
    public class ReadFild
    {
        public class FileItem
        {
            public string filename;
            public string fullname;
        }

        private string root;
        public List<FileItem> filinfo = null;

        public ReadFild(string root)
        {
            this.root = root;
        }

        public void ReadFied()
        {
            filinfo = new List<FileItem>();
            // The empty list is assigned before enumerating. If the root is missing or a subfolder
            // cannot be read, GetFiles throws and filinfo is left empty rather than null.
            foreach (FileInfo f in new DirectoryInfo(root).GetFiles("*", SearchOption.AllDirectories))
                filinfo.Add(new FileItem { filename = f.Name, fullname = f.FullName });
        }
    }

    /// <summary>
    /// INF 文件与 ini 文件格式相同
    /// </summary>
    public class INFReader : IniReaderWriter
    {
        public INFReader(string path) : base(path) { }
    }
}
