using System;

namespace MIROZO.OpenNURBS {

  [ObsoleteAttribute()]
  public interface IOnSurfaceCurvature {
    /// <summary>
    /// Principal curvatures are ordered: the first is never greater than the second. Gaussian and
    /// mean curvature derive from them, e.g. 0.5 and 2 give Gaussian 1 and mean 1.25.
    /// </summary>
    double FirstPrincipalCurvature   { get; }           // least principal curvature
    double SecondPrincipalCurvature   { get; }           // greatest principal curvature
    double GaussianCurvature(); // Gaussian curvature = FirstPrincipalCurvature*SecondPrincipalCurvature
    double MeanCurvature();     // mean curvature = 0.5*(FirstPrincipalCurvature+SecondPrincipalCurvature)
    double MinimumRadius();     // minimum radius of curvature = 1/MaximumCurvature
    double MaximumRadius();     // maximum radius of curvature = 1/MinimumCurvature
  }
}
