/*
 * Records one player's complaint about another, with its kind and creation time, and submits it as
 * an event of a stored game.
 */
using System;

namespace DotaPubStats
{
    public class Report
    {
        #region Variables

        ReportType type;
        string reporter;
        string reported;
        DateTime time;

        #endregion

        #region Ctor

        public Report(string report_type,string reporting_player,string reported_player)
        {
            // Lowercased so that "Flamer" and "FLAMER" both match; any other word leaves type at
            // its default value.
            report_type = report_type.ToLower();

            switch (report_type)
            {
                case "flamer":
                    type = ReportType.Flamer;
                    break;
                case "abuse":
                    type = ReportType.Abuse;
                    break;
                case "noteamplay":
                    type = ReportType.NoTeamplay;
                    break;
            }

            this.reporter = reporting_player;
            this.reported = reported_player;
            // The time is taken when the report is created, not when it is submitted.
            this.time = DateTime.Now;
        }

        public Report(ReportType report_type, string reporting_player, string reported_player)
        {
            type = report_type;

            this.reporter = reporting_player;
            this.reported = reported_player;
            this.time = DateTime.Now;
        }
        #endregion

        #region Methods
        public int SubmitReport(int gameid)
        {
            // Passes the reported player before the reporter and the type as its enum name, and
            // parses the database answer as an int.
            return int.Parse(SQL_Loader.ReportEvent(gameid.ToString(), type.ToString(), reported, reporter, SQL_Loader.TimeStamp(time)));
        }

        public ReportType Type
        {
            get { return type; }
        }
        #endregion
    }
}
