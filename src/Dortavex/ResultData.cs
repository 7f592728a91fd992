namespace Dortavex {
  /// <summary>
  /// The data a health check hands back in HealthCheckResult.HasValue. Callers supply their own
  /// implementation; HealthCheckResult compares and hashes it through F#'s generic equality.
  /// </summary>
  public interface ResultData {
  }
}
