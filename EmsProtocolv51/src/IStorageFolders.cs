/*
 * An interface for five folder paths, plus a shared log prefix and a static helper that builds
 * file names stamped with the local time.
 */
using System;

public interface IStorageFolders {
    
    /// <summary>
    /// With comment "run" and suffix "a", the result is "run_", then the time as
    /// yyyy.MM.dd_HH.mm.ss, then "_a". A null or empty comment adds nothing. Suffix must not be
    /// null, because its Length is read directly.
    /// </summary>
    public static string MakeFileName(string comment, string suffix = "") {
        if (comment != null && comment.Length > 0)
            comment += "_";
        
        if (suffix.Length > 0)
            suffix = "_" + suffix;
        
            
        return $"{comment}{DateTime.Now:yyyy.MM.dd_HH.mm.ss}{suffix}";
            
    }
    
    public static string LogFilePrefix = "log_";

    string Cache { get; }
    string Log { get; }
    string Calibrations { get; }
    string History { get; }
    string Stock { get; }
}
