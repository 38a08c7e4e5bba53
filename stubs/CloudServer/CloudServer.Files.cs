// Stand-in of the cloud account service (see CloudServer.cs): the routes served from the data
// folder's publish/ and profiles/ folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using PeldaVia.WebApi.Common;
using PeldaVia.WebApi.WebApi.CloudMaterialProfile.DataContracts;
using PeldaVia.WebApi.WebApi.Common;
using PeldaVia.WebApi.WebApi.CustomerPublishFiles.DataContracts;

namespace Stubs.Cloud
{
    public sealed partial class CloudServer
    {
        private const uint FolderPage = 50;
        private const uint FilePart = 4096;

        #region published files

        /// <summary>
        /// publish/&lt;CategoryFile&gt;_&lt;Version&gt;_&lt;Category&gt;.&lt;ext&gt; as list entries, oldest first
        /// </summary>
        private List<(PublishFileHeaderDto header, string path)> PublishFiles()
        {
            string folder = Path.Combine(DataFolder, "publish");
            var list = new List<(PublishFileHeaderDto, string)>();
            if (!Directory.Exists(folder))
                return list;

            foreach (string path in Directory.GetFiles(folder))
            {
                string[] parts = Path.GetFileNameWithoutExtension(path).Split('_');
                if (parts.Length != 3 || !Enum.TryParse(parts[2], true, out ReleaseCategory category))
                    continue;
                var info = new FileInfo(path);
                list.Add((new PublishFileHeaderDto
                {
                    Id = IdOf("publish/" + info.Name),
                    CDateUtc = info.LastWriteTimeUtc,
                    UDateUtc = info.LastWriteTimeUtc,
                    Name = info.Name,
                    Size = (int)info.Length,
                    Version = parts[1],
                    CategoryFile = parts[0],
                    CategoryRelease = category,
                }, path));
            }

            return list.OrderBy(f => f.Item1.CDateUtc).ThenBy(f => f.Item1.Version).ToList();
        }

        private object ListPublishFiles(HttpListenerContext context)
        {
            SignedIn(context);
            var query = context.Request.QueryString;
            IEnumerable<PublishFileHeaderDto> list = PublishFiles().Select(f => f.header);

            if (query["Filter_Id"] != null)
            {
                Guid id = QueryGuid(context, "Filter_Id");
                list = list.Where(f => f.Id == id);
            }
            if (!string.IsNullOrEmpty(query["Filter_CategoryFile"]))
                list = list.Where(f => string.Equals(f.CategoryFile, query["Filter_CategoryFile"], StringComparison.OrdinalIgnoreCase));
            if (query["SortOrder"] == DatabaseEntitySortOrder.Descending.ToString())
                list = list.Reverse();
            if (query["PageCount"] != null)
            {
                uint pageCount = Math.Max(1, QueryUInt(context, "PageCount"));
                list = list.Skip((int)(QueryUInt(context, "Page") * pageCount)).Take((int)pageCount);
            }

            return Success(new PageableReadOnlyCollection<PublishFileHeaderDto> { List = list.ToList() });
        }

        private object DownloadPublishFile(HttpListenerContext context)
        {
            SignedIn(context);
            Guid id = QueryGuid(context, "Id");
            var file = PublishFiles().FirstOrDefault(f => f.header.Id == id);
            if (file.path == null)
                throw new HttpError(404, "No file " + id);
            return File.ReadAllBytes(file.path);
        }

        #endregion

        #region cloud material profiles

        /// <summary>
        /// Full path of a profiles/ folder (Guid.Empty: profiles/ itself) or file by its id
        /// </summary>
        private string ProfilePath(Guid id, bool folder)
        {
            string root = Path.Combine(DataFolder, "profiles");
            Directory.CreateDirectory(root);
            if (folder && id == Guid.Empty)
                return root;

            var entries = folder
                ? Directory.GetDirectories(root, "*", SearchOption.AllDirectories)
                : Directory.GetFiles(root, "*", SearchOption.AllDirectories);
            return entries.FirstOrDefault(p => IdOf(ProfileRelative(p)) == id)
                ?? throw new HttpError(404, "No profile " + (folder ? "folder " : "") + id);
        }

        private string ProfileRelative(string path)
        {
            return "profiles" + path.Substring(Path.Combine(DataFolder, "profiles").Length);
        }

        private PathElementListDto Page(IEnumerable<string> paths, uint skip)
        {
            var elements = paths.OrderBy(p => p, StringComparer.OrdinalIgnoreCase)
                .Skip((int)skip).Take((int)FolderPage)
                .Select(p => new PathElementDto { Id = IdOf(ProfileRelative(p)), Name = Path.GetFileName(p) })
                .ToArray();
            return new PathElementListDto { Elements = elements, Length = (uint)elements.Length, Take = FolderPage };
        }

        private object GetFolderContent(HttpListenerContext context)
        {
            SignedIn(context);
            string folder = ProfilePath(QueryGuid(context, "id"), true);
            return Success(new FolderContentResponseDto
            {
                Folders = Page(Directory.GetDirectories(folder), QueryUInt(context, "folderSkip")),
                Files = Page(Directory.GetFiles(folder), QueryUInt(context, "fileSkip")),
            });
        }

        private object GetFileContent(HttpListenerContext context)
        {
            SignedIn(context);
            byte[] bytes = File.ReadAllBytes(ProfilePath(QueryGuid(context, "id"), false));
            uint skip = Math.Min(QueryUInt(context, "bytesSkip"), (uint)bytes.Length);
            byte[] part = bytes.Skip((int)skip).Take((int)FilePart).ToArray();
            return Success(new FileContentResponseDto { Data = part, Length = (uint)part.Length, Take = FilePart });
        }

        #endregion
    }
}
