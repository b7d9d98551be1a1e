/*
 * Stores and retrieves a category path for each session and tree node as XML files named
 * sessionID_node_ids_Category.xml, kept in the category output folder under the application base
 * directory. Save writes an instance's CategoryNode and CategoryPath with XmlSerializer, and
 * LoadCategoryPathFile finds the matching file and returns the stored path. DeleteCategoryPathFile
 * removes a node's unlocked files. LockCategoryPathFile and UnLockCategoryPathFile rename files
 * with an "lck" prefix and a two-digit count, so locks nest and each unlock lowers the count by
 * one. The load, lock and unlock directory scans share one static monitor, so within a process
 * they do not interleave.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using DRADEVIO.SortDataModels;

namespace DRADEVIO.SortDataControls.DataAccess
{
    /// <summary>
    /// This class is used to open, close access to the file contains the connect-path for Catatogy tab.
    /// This file also is to store the CategoryPath if the user has changed it.
    /// </summary>
    public partial class CategoryDataAccess
    {
        /// <summary>
        /// Prefix marking a locked category path file.
        /// </summary>
        private const string m_LockName = "lck";
        /// <summary>
        /// Used to lock the current object.
        /// </summary>
        private static readonly object m_LockObject = new object();

        /// <summary>
        /// Holds the instance last read by LoadCategoryPathFile; only its CategoryPath is used from
        /// it.
        /// </summary>
        private CategoryDataAccess m_CategoryDataAccess ;
        private string m_CategoryNode;
        private string m_CategoryPath;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild instances in
        /// LoadCategoryPathFile.
        /// </summary>
        public CategoryDataAccess()
        {
        }
        /// <summary>
        /// Node to store the CategoryPath of a Node.
        /// </summary>
        public string CategoryNode
        {
            get { return m_CategoryNode; }
            set { m_CategoryNode = value; }
        }
        /// <summary>
        /// to store the CategoryPath of a Node.
        /// </summary>
        public string CategoryPath
        {
            get { return m_CategoryPath; }
            set { m_CategoryPath = value; }
        }

        /// <summary>
        /// Deletes the unlocked files stored for a node, across every session. Any failure, such as
        /// a missing folder, is rethrown as an ApplicationException that carries only the message.
        /// </summary>
        public void DeleteCategoryPathFile(string node)
        {
            string categoryFolderPath = "";
            string categoryFilePath = "";
            try
            {
                categoryFolderPath = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.EnumCategoryOutputPath;
                // The search matches the node anywhere in the name, and only files whose node part,
                // after the session id, equals the node are deleted, for every session.
                categoryFilePath = "*" + node + "*";
                string[] categoryFiles = Directory.GetFiles(categoryFolderPath,
                    categoryFilePath,
                    SearchOption.TopDirectoryOnly);

                foreach (string fileName in categoryFiles)
                {
                    // Any path containing the lock prefix is skipped, so locked files are kept.
                    // For s1_N3_12_Category.xml and node N3, the text after the first underscore
                    // is N3_12_Category.xml, which starts with N3_, so the file is deleted. Files
                    // of a node named N31 fail this test.
                    if (!fileName.Contains(m_LockName) &&
                        Path.GetFileName(fileName).Substring(Path.GetFileName(fileName).IndexOf('_') + 1).StartsWith(node + "_", StringComparison.Ordinal) &&
                        File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// Returns the category path stored for the session, node and category ids, or an empty
        /// string when no matching file exists.
        /// </summary>
        public string LoadCategoryPathFile(string sessionID, string node, string cateIds)
        {
            string categoryFolderPath = "";
            string categoryFilePath = "";
            string categoryPathIds = "";
            string categoryFileName = "";
            try
            {
                // For cateIds CAT_12,CAT_45 this gives 12_45, so the file name is
                // sessionID_node_12_45_Category.xml.
                categoryPathIds = GetCategoryPathIDs(cateIds);

                categoryFileName = sessionID + "_" + node + "_" + categoryPathIds + "_Category.xml";

                categoryFolderPath = AppDomain.CurrentDomain.BaseDirectory +
                                 EnumFolderName.EnumCategoryOutputPath;
                lock (m_LockObject)
                {
                    DirectoryInfo dir = new DirectoryInfo(categoryFolderPath);
                    //判断文件是否存在
                    foreach (FileInfo tempFile in dir.GetFiles())
                    {
                        // Contains, rather than equality, also finds a locked copy such as lck01_
                        // followed by the name, so a locked file can still be read. The first
                        // match in directory order wins.
                        if (tempFile.Name.Contains(categoryFileName))
                        {
                            categoryFileName = tempFile.Name;
                            break;
                        }
                    }
                    categoryFilePath = Path.Combine(categoryFolderPath, categoryFileName);

                    if (!File.Exists(categoryFilePath))
                    {
                        return "";
                    }
                    // Clears attributes such as read-only before the file is opened.
                    File.SetAttributes(categoryFilePath, FileAttributes.Normal);
                    var mySerializer = new XmlSerializer(typeof(CategoryDataAccess));
                    using (var myFileStream = new FileStream(categoryFilePath, FileMode.Open,
                        FileAccess.Read))
                    {
                        m_CategoryDataAccess = (CategoryDataAccess)mySerializer.Deserialize(myFileStream);
                    }
                    // categoryPathIds is reused here, so the method returns the stored path rather
                    // than the ids.
                    categoryPathIds = m_CategoryDataAccess.CategoryPath;
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            return categoryPathIds;
        }

        /// <summary>
        /// Saves the cateAccess into the file path.
        /// </summary>
        /// <param name="filePath">The path of Category Connect-Path file.</param>
        /// <param name="cateAccess">An object of CategoryDataAccess class.</param>
        public void Save(string filePath, CategoryDataAccess cateAccess)
        {
            try
            {
                var mySerializer = new XmlSerializer(typeof(CategoryDataAccess));
                // FileMode.Create makes a new file or truncates an existing one, so earlier
                // contents are replaced. Unlike loading, saving takes no lock.
                using (var myFileStream = new FileStream(filePath, FileMode.Create))
                {
                    mySerializer.Serialize(myFileStream, cateAccess);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// Gets the join id char Category Path.
        /// </summary>
        /// <param name="categoryPath">The full category path string.</param>
        /// <returns>String join by "_".</returns>
        public string GetCategoryPathIDs(string categoryPath)
        {
            string ids = "";
            char[] splitChar = { ',' };
            string[] split;
            try
            {
                split = categoryPath.Split(splitChar);

                foreach (string nodeID in split)
                {
                    // Keeps entries that contain CAT_ but not CATFIN, and takes the text after
                    // each one's last underscore. For example, CAT_12,CATFIN_3,,CAT_A_45 gives 12_
                    // and 45_, which are trimmed to 12_45. If nothing matches, the result is
                    // empty.
                    if (!nodeID.Contains("CATFIN") && nodeID != "" && nodeID.Contains("CAT_"))
                    {
                        ids = ids + nodeID.Substring(nodeID.LastIndexOf('_') + 1) + "_";
                    }
                }
                //remove the last "_"
                if (ids != "")
                {
                    ids = ids.Remove(ids.Length - 1);
                }
            }
            catch
            {
                // A null categoryPath makes Split throw, so the method returns null instead.
                // LoadCategoryPathFile then builds the file name with an empty ids part.
                ids = null;
            }
            return ids;
        }
        /// <summary>
        /// lock category path file.
        /// </summary>
        /// <param name="node">Selected Node.</param>
        public void LockCategoryPathFile(string sessionID, string node)
        {
            string categoryFolderPath = "";
            string categoryFileName = "";

            // Matching on sessionID_node_ picks up every file of that node in the session, whether
            // it is already locked or not.
            categoryFileName = sessionID + "_" + node + "_";

            categoryFolderPath = AppDomain.CurrentDomain.BaseDirectory +
                                 EnumFolderName.EnumCategoryOutputPath;
            lock (m_LockObject)
            {
                // GetFiles returns a snapshot, so files renamed inside this loop are not visited
                // again.
                DirectoryInfo dir = new DirectoryInfo(categoryFolderPath);
                //判断文件是否存在
                foreach (FileInfo tempFile in dir.GetFiles())
                {
                    if (tempFile.Name.Contains(categoryFileName))
                    {
                        string file1 = Path.Combine(categoryFolderPath, tempFile.Name);
                        string lockNo = tempFile.Name.Substring(0, 3);
                        string file2 = "";
                        int iNumber = 1;
                        // A file that is already locked has its two-digit count raised, so
                        // lck01_s1_N3_12_Category.xml becomes lck02_s1_N3_12_Category.xml. An
                        // unlocked file becomes lck01_ followed by its name.
                        if (lockNo == m_LockName)
                        {
                            iNumber = Convert.ToInt32(tempFile.Name.Substring(3, 2));
                            iNumber = iNumber + 1;
                            file2 = m_LockName + iNumber.ToString().PadLeft(2, '0') + tempFile.Name.Substring(5, tempFile.Name.Length - 5);
                        }
                        else
                        {
                            file2 = m_LockName + iNumber.ToString().PadLeft(2, '0') + "_" + tempFile.Name;
                        }

                        string file2Path = Path.Combine(categoryFolderPath, file2);
                        System.IO.File.Move(file1, file2Path);
                    }
                }
            }
        }

        /// <summary>
        /// Reverses one LockCategoryPathFile step for each locked file of the session and node.
        /// Files without the prefix are left alone.
        /// </summary>
        public void UnLockCategoryPathFile(string sessionID, string node)
        {
            string categoryFolderPath = "";
            string categoryFileName = "";

            categoryFileName = sessionID + "_" + node + "_";

            categoryFolderPath = AppDomain.CurrentDomain.BaseDirectory +
                                 EnumFolderName.EnumCategoryOutputPath;
            lock (m_LockObject)
            {
                DirectoryInfo dir = new DirectoryInfo(categoryFolderPath);
                //判断文件是否存在
                foreach (FileInfo tempFile in dir.GetFiles())
                {
                    if (tempFile.Name.Contains(categoryFileName))
                    {
                        string file1 = Path.Combine(categoryFolderPath, tempFile.Name);
                        string lockNo = tempFile.Name.Substring(0, 3);
                        string file2 = "";
                        int iNumber = 0;
                        if (lockNo == m_LockName)
                        {
                            iNumber = Convert.ToInt32(tempFile.Name.Substring(3, 2));
                            // A count above one is lowered, for example from lck02_ to lck01_. At
                            // one, the six characters lck01_ are dropped to restore the plain
                            // name, which DeleteCategoryPathFile can then remove.
                            if (iNumber > 1)
                            {
                                iNumber = iNumber - 1;
                                file2 = m_LockName + iNumber.ToString().PadLeft(2, '0') + tempFile.Name.Substring(5, tempFile.Name.Length - 5);
                            }
                            else
                            {
                                file2 = tempFile.Name.Substring(6, tempFile.Name.Length - 6);
                            }
                            string file2Path = Path.Combine(categoryFolderPath, file2);
                            System.IO.File.Move(file1, file2Path);
                        }
                    }
                }
            }
        }
    }
}
