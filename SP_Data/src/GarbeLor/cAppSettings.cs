using System;
using System.Collections.Generic;

namespace GarbeLor
{
    /// <summary>
    /// Serialized application settings. The two static flags are not stored with an instance
    /// because static fields are not serialized.
    /// </summary>
    [Serializable]
    public class cAppSettings
    {
        #region Constants
        /// <summary>
        /// Cap on the recent-files list that SaveInRecentFiles enforces.
        /// </summary>
        const int MAXRECENTFILES = 10;
        public static bool ShowProjectInfoInStatusBar = true;
        public static bool SaveQuestionOnClosingDocs = true;
        #endregion

        #region Properties
        public String LicenseKey = String.Empty;
        public List<string> RecentFiles = new List<string>(MAXRECENTFILES);
        public cSchodySzablon Szablon = new cSchodySzablon();
        public bool IsSingleView = true;
        public Opis2D Opis = new Opis2D(true, new cEtykieta(), new cNumeracjaStopni());
        public cKoloryPodgladu KoloryPodgladu = new cKoloryPodgladu();
        public GrotStrzalki2D GrotLiniiBiegu = new GrotStrzalki2D();
        public PunktZaczepienia2D PunktZaczLiniiBiegu = new PunktZaczepienia2D();
        #endregion
        #region Methods
        /// <summary>
        /// Save a file name in the list of recent files.
        /// If the file name already exits it is moved to
        /// the first lest index - that mean is now the
        /// most recent used file - otherwise add the file
        /// name to the list. If the list contents the
        /// maximum number of files inside it then the last
        /// file is removed from the list.
        /// </summary>
        /// <param name="fileName">Nama of the most recent used file.</param>
        public void SaveInRecentFiles(String fileName)
        {
            // fileName must not be null, because Equals is called on it. Matching is exact and
            // case-sensitive, so paths that differ only in case are kept as separate entries.
            int ind = -1;
            //look for the file name
            for (int i = 0; i < RecentFiles.Count; i++)
            {
                if (fileName.Equals(RecentFiles[i]))
                {
                    ind = i; break;
                }
            }

            //if the name has been found move the file name to the first
            //lest index otherwise add the name to the list
            if (ind != -1)
            {
                RecentFiles.RemoveAt(ind);
                RecentFiles.Insert(0, fileName);
            }
            else
            {
                // At the cap, the oldest entry at index 9 is dropped before the insert, so the
                // list stays at 10. If the list was loaded with more than 10 entries, only index 9
                // is removed, not the extra ones.
                if (RecentFiles.Count > MAXRECENTFILES - 1)
                    RecentFiles.RemoveAt(MAXRECENTFILES - 1);
                RecentFiles.Insert(0, fileName);
            }
        }
        #endregion
    }
}
