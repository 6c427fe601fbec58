namespace DotaPubStats
{
    /// <summary>
    /// A player of the tracked match, by the number the host gave him.
    /// </summary>
    public class Player
    {
        #region Variables

        byte number;
        string name;

        #endregion

        #region Ctor

        public Player(byte player_number, string player_name)
        {
            number = player_number;
            name = player_name;
        }

        #endregion

        #region Methods

        public void Report(string realm)
        {
            SQL_Loader.ReportPlayer(name, realm);
        }

        public byte Number
        {
            get { return number; }
        }

        public string Name
        {
            get { return name; }
        }

        public override string ToString()
        {
            return name;
        }

        #endregion
    }
}
