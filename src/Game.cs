/*
 * Tracks one hosted game from setup to stats upload: a name and realm set at construction, a map
 * set later, ten slot records, and lists of players and reports. Start stamps the start time and
 * marks the game running, while End or Abort stamps the end time and a final state. Report does
 * nothing until one of those two final states is reached. It then uploads each player, then the
 * game itself, then every report under the new game id.
 */
using System;
using System.Collections;

namespace DotaPubStats
{
	public class Game
    {
        #region Variables

        private DateTime Gamestart;
        private DateTime Gameend;

        public GameState Gamestate;

        private int gameid; //db-id
        private string gamename="";
        private string map = "";
        private string realm = "";

        #region Struct
        public struct SlotInfo
        {
            public byte playernumber;
            public byte download;
            public byte slotStatus;
            public byte controller;
            public byte clan;
            public byte color;
            public byte team;
            public byte controllerType;
            public byte handicap;
        };
        /// <summary>
        /// Fixed at ten entries; Reset swaps in a fresh array of all-zero slots rather than
        /// clearing entries.
        /// </summary>
        public SlotInfo[] Slots = new SlotInfo[10];

        #endregion

        public ArrayList Players = new ArrayList();
        public ArrayList Reports = new ArrayList();
		#endregion
        #region Ctor

        public Game(string _Gamename,string _Realm)
        {
            gamename = _Gamename;
            realm = _Realm;
            
        }

        #endregion

        #region Methods

        public void UpdateMapinfo(string mapname)
        {
            map = mapname;
        }

        public string Gamename
        {
            get { return gamename; }
        }

        public string Map
        {
            get { return map; }
        }

        public void End()
        {
            Gamestate = GameState.Finished;
            Gameend = DateTime.Now;
        }
        public void Abort()
        {
            Gamestate = GameState.Aborted;
            Gameend = DateTime.Now;
        }
        
        public void Start()
        {
            Gamestate = GameState.Running;
            Gamestart = DateTime.Now;
        }

        /// <summary>
        /// Clears name, map, slots and players and returns to NotInitialized, but leaves realm, the
        /// report list and both timestamps as they are.
        /// </summary>
        public void Reset()
        {
            Gamestate = GameState.NotInitialized;
            this.gamename = "";
            this.map = "";
            this.Slots = new SlotInfo[10];
            this.Players.Clear();
        }

        public void Report(string client_name)
        {
            if ((Gamestate == GameState.Finished) || (Gamestate == GameState.Aborted))
            {
                foreach(Player p in Players)
                {
                    p.Report(realm);
                }

                // The database call answers with a string that int.Parse turns into the game id; a
                // non-numeric answer throws a FormatException.
                gameid = int.Parse(SQL_Loader.ReportGame(gamename,map,realm,client_name,SQL_Loader.TimeStamp(Gamestart),SQL_Loader.TimeStamp(Gameend)));

                // A negative id skips report submission; the players have already been uploaded by
                // this point.
                if (gameid < 0)
                    return;

                foreach (Report r in Reports)
                {
                    r.SubmitReport(gameid);
                }
            }
        }

        #endregion
    }
}
