using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Study;

namespace DRADEVIO.SortDataControls.DataAccess
{
    /// <summary>
    /// カテゴリ利用学習: how often each category folder was chosen under its parent folder
    /// (paths relative to the sort root, as CategoryDataAccess.GetCategoryPath gives them), kept
    /// per scan sort setting in CategoryInfo\&lt;scan sort info id&gt;_CategoryStudy.xml. The category
    /// screen lists the most chosen folders first.
    /// </summary>
    public class CategoryStudyDataAccess
    {
        private CategoryStudyList m_CategoryStudyList = new CategoryStudyList();
        private string m_ScanSortInfoId;

        /// <summary>
        /// Loads the study file of a scan sort setting; without a readable file the list starts
        /// empty.
        /// </summary>
        public bool Initialize(string scanSortInfoId)
        {
            m_ScanSortInfoId = scanSortInfoId;
            string filePath = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.STUDY + "/" + scanSortInfoId + "_CategoryStudy.xml";
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CategoryStudyList));
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    m_CategoryStudyList = (CategoryStudyList)serializer.Deserialize(fs);
                }
                return true;
            }
            catch
            {
                m_CategoryStudyList = new CategoryStudyList();
                return false;
            }
        }

        /// <summary>Writes the study data to the file.</summary>
        public void Save(string filePath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            XmlSerializer serializer = new XmlSerializer(typeof(CategoryStudyList));
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                serializer.Serialize(fs, m_CategoryStudyList);
            }
        }

        /// <summary>Whether the folder under the parent path has been chosen before.</summary>
        public bool IsMatchCategoryStudyData(int level, string parent, string folderName)
        {
            return Find(parent, folderName) != null;
        }

        /// <summary>Counts one more choice of a folder already recorded.</summary>
        public void CategoryStudyDataCountUp(int level, string parent, string folderName)
        {
            CategoryStudy study = Find(parent, folderName);
            if (study != null)
            {
                study.Count++;
            }
        }

        /// <summary>Records the first choice of a folder.</summary>
        public void AddCategoryStudyData(int level, string parent, string folderName)
        {
            CategoryStudy study = new CategoryStudy();
            study.Parent = Normalize(parent);
            study.FolderName = folderName;
            study.Count = 1;
            m_CategoryStudyList.StudyList.Add(study);
        }

        /// <summary>
        /// Orders the folders found under the parent path by how often they were chosen, most
        /// first; folders chosen equally often keep their order. The study data of the device's
        /// scan sort setting is loaded first when another one is loaded.
        /// </summary>
        public string[] SortByCategoryStudyData(string parent, string[] folders, int layerLevel,
            SortDataAccess sortDataAccess, string deviceID)
        {
            string scanSortInfoId = sortDataAccess.GetScanSortInfoId(deviceID);
            if (scanSortInfoId != m_ScanSortInfoId)
            {
                Initialize(scanSortInfoId);
            }
            return folders.OrderByDescending(folder =>
            {
                CategoryStudy study = Find(parent, LastName(folder));
                return study == null ? 0 : study.Count;
            }).ToArray();
        }

        private CategoryStudy Find(string parent, string folderName)
        {
            string key = Normalize(parent);
            foreach (CategoryStudy study in m_CategoryStudyList.StudyList)
            {
                if (study.Parent == key && study.FolderName == folderName)
                {
                    return study;
                }
            }
            return null;
        }

        /// <summary>Parent paths are compared with "\" between folders and none at the ends.</summary>
        private static string Normalize(string parent)
        {
            return (parent ?? "").Replace('/', '\\').Trim('\\');
        }

        /// <summary>The last folder of a listed path ("C:\Sort\A" or "srv/in/A/" gives "A").</summary>
        private static string LastName(string folder)
        {
            string trimmed = folder.TrimEnd('/', '\\');
            return trimmed.Substring(trimmed.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
        }
    }
}
