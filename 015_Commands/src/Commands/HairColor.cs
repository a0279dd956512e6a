/*
 * Six named states, numbered 0 (OnSurface) through 5 (Unknown) by default.
 */
namespace Commands.Commands
{
  public enum HairColor { OnSurface, Good, Middle, Bad, Ignore, Unknown}
}
