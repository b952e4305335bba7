/*
 * Holds the changing state of one collection run as plain fields behind pass-through properties,
 * with no checks or locking in any accessor. The constructor seeds the defaults: empty strings, a
 * limit of 10, page and scroll position 1, flags off, zeroed counters, fresh empty lists and a UTC
 * timestamp. SetData replaces the result and log lists as a whole and refreshes LastUpdate, while
 * every other member is read and written directly by callers.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class AppSession
    {
        private string _code;

        private string _name;

        private string _lastProcess;

        // --- Filter & State ---
        private string _searchKeyword;

        private string _category;

        /// <summary>
        /// The constructor sets this to 10, but the setter stores any value, including zero or a
        /// negative number, without a range check.
        /// </summary>
        private int _targetLimit;

        private bool _isDebug, _isLoadImage;

        // --- Progress State ---
        private int _page;

        /// <summary>
        /// Starts at 1 together with Page; nothing here keeps the two in step or resets one when
        /// the other changes.
        /// </summary>
        private int _scrollKe;

        private bool _isProcessing;

        private bool _isStopScroll;

        // --- Logic List ---
        private AppSettings _cfg;

        /// <summary>
        /// These lists are created empty by the constructor, so they are never null unless a caller
        /// assigns null through a setter.
        /// </summary>
        private List<LeadTarget> _targets;

        private List<Lead> _results;

        private List<Log> _logs;

        /// <summary>
        /// ListIds and ListIdsStr both start as separate empty lists; nothing in this class removes
        /// duplicates or keeps them in sync.
        /// </summary>
        private List<string> _listIds;

        private List<string> _listIdsStr;

        // --- Progress Counters ---
        private int _jmlInsert;

        /// <summary>
        /// Like the other counters, this starts at 0 and is changed only through its setter; only
        /// creating a new session resets it.
        /// </summary>
        private int _jmlUpdate;

        private int _jmlIgnored;

        /// <summary>
        /// Set in UTC by the constructor and SetData. Assigning Results or Logs through their
        /// setters leaves it unchanged.
        /// </summary>
        private DateTime _lastUpdate;

        public string Code
        {
            get => _code;
            set => _code = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public string LastProcess
        {
            get => _lastProcess;
            set => _lastProcess = value;
        }

        public string SearchKeyword
        {
            get => _searchKeyword;
            set => _searchKeyword = value;
        }

        public string Category
        {
            get => _category;
            set => _category = value;
        }

        public int TargetLimit
        {
            get => _targetLimit;
            set => _targetLimit = value;
        }

        public bool IsDebug
        {
            get => _isDebug;
            set => _isDebug = value;
        }

        public bool IsLoadImage
        {
            get => _isLoadImage;
            set => _isLoadImage = value;
        }

        public int Page
        {
            get => _page;
            set => _page = value;
        }

        public int ScrollKe
        {
            get => _scrollKe;
            set => _scrollKe = value;
        }

        public bool IsProcessing
        {
            get => _isProcessing;
            set => _isProcessing = value;
        }

        public bool IsStopScroll
        {
            get => _isStopScroll;
            set => _isStopScroll = value;
        }

        public AppSettings Cfg
        {
            get => _cfg;
            set => _cfg = value;
        }

        public List<LeadTarget> Targets
        {
            get => _targets;
            set => _targets = value;
        }

        public List<Lead> Results
        {
            get => _results;
            set => _results = value;
        }

        public List<Log> Logs
        {
            get => _logs;
            set => _logs = value;
        }

        public List<string> ListIds
        {
            get => _listIds;
            set => _listIds = value;
        }

        public List<string> ListIdsStr
        {
            get => _listIdsStr;
            set => _listIdsStr = value;
        }

        public int JmlInsert
        {
            get => _jmlInsert;
            set => _jmlInsert = value;
        }

        public int JmlUpdate
        {
            get => _jmlUpdate;
            set => _jmlUpdate = value;
        }

        public int JmlIgnored
        {
            get => _jmlIgnored;
            set => _jmlIgnored = value;
        }

        public DateTime LastUpdate
        {
            get => _lastUpdate;
            set => _lastUpdate = value;
        }

        /// <summary>
        /// Constructor utama untuk inisialisasi state sesi yalwa.com
        /// </summary>
        /// <param name="code">Kode unik akun atau instance</param>
        /// <param name="name">Nama profil atau akun</param>
        /// <param name="cfg">Konfigurasi pengaturan aplikasi (Shared AppSettings)</param>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            // For example, a new session with no further changes has TargetLimit 10, Page 1 and
            // ScrollKe 1.
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;
            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Takes the caller's lists by reference, so later changes the caller makes to them show in
        /// the session. A null argument is stored as is, and the lists it replaces are dropped
        /// without being merged.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
