namespace Cysano.Log;

using System.Runtime.CompilerServices;
using NewLife.Log;

public static class DTrace
{
    /// <summary>
    /// Read from XTrace.Log on each use, so later reassignment of XTrace.Log is seen here.
    /// </summary>
    public static ILog Log => XTrace.Log;
    public static void WriteLine(String msg, [CallerMemberName] String memberName = "") => XTrace.WriteLine("[" + memberName + "]:" + msg);
    /// <summary>
    /// The second positional argument binds to memberName, so format arguments must follow an
    /// explicit member name.
    /// </summary>
    public static void WriteLineF(String format, [CallerMemberName] String memberName = "", params Object[] args) => XTrace.WriteLine("[" + memberName + "]:" + format, args);
    public static void WriteException(Exception ex) => XTrace.WriteException(ex);
}
