/*
 * Names the kinds of misconduct a report can flag against a player.
 */
namespace DotaPubStats
{
    public enum ReportType
    {
        Leaver,
        Flamer,
        NoTeamplay,
        Abuse
    }
}
