/*
 * Holds rename settings for a file ID and for folder renaming: a flag, a folder ID, a count and
 * two string lists, all given defaults by the constructor.
 */
namespace DRADEVIO.SortDataModels.ReName
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;

  [System.Serializable]
  public class RenameRelation
  {
    private string m_ReNameFileID;
    private bool m_IsReNameFolder;
    private string m_ReNameIDFolder;
    private int m_MaxMakeFolder;
    private List<string> m_RenameIDFolderList;
    private List<string> m_RenameIDFolderList2;

    public RenameRelation()
    {
      m_ReNameFileID = "";
      m_IsReNameFolder = false;
      m_ReNameIDFolder = "";
      // Starts at 5, while the folder flag starts false; nothing here checks or limits a value
      // assigned later.
      m_MaxMakeFolder = 5;
      m_RenameIDFolderList = new List<string>();
      m_RenameIDFolderList2 = new List<string>();
    }

    public string ReNameFileID
    {
      set { m_ReNameFileID = value; }
      get { return m_ReNameFileID; }
    }

    public bool IsReNameFolder
    {
      set { m_IsReNameFolder = value; }
      get { return m_IsReNameFolder; }
    }

    public string ReNameIDFolder
    {
      set { m_ReNameIDFolder = value; }
      get { return m_ReNameIDFolder; }
    }

    public int MaxMakeFolder
    {
      set { m_MaxMakeFolder = value; }
      get { return m_MaxMakeFolder; }
    }

    /// <summary>
    /// The setters store the given list reference itself, so later changes made by the caller show
    /// through here, and null can be assigned.
    /// </summary>
    public List<string> RenameIDFolderList
    {
      set { m_RenameIDFolderList = value; }
      get { return m_RenameIDFolderList; }
    }

    public List<string> RenameIDFolderList2
    {
      set { m_RenameIDFolderList2 = value; }
      get { return m_RenameIDFolderList2; }
    }
  }
}
