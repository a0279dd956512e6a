// Stand-in for the CAD host's city table (the sun's locations): a short list of cities with their latitude, longitude
// (east positive) and standard time zone in hours; the nearest city by great-circle distance.
using System;
using System.Globalization;
using System.Linq;
namespace Rhino.Render
{
  public class City
  {
    const string Table =
      "Adelaide,-34.93,138.60,9.5;Amsterdam,52.37,4.90,1;Anchorage,61.22,-149.90,-9;Athens,37.98,23.73,2;Auckland,-36.85,174.76,12;" +
      "Bangkok,13.76,100.50,7;Barcelona,41.39,2.17,1;Beijing,39.90,116.40,8;Berlin,52.52,13.40,1;Buenos Aires,-34.60,-58.38,-3;" +
      "Cairo,30.04,31.24,2;Cape Town,-33.92,18.42,2;Caracas,10.48,-66.90,-4;Chicago,41.88,-87.63,-6;Denver,39.74,-104.99,-7;" +
      "Dhaka,23.81,90.41,6;Dubai,25.20,55.27,4;Helsinki,60.17,24.94,2;Hong Kong,22.32,114.17,8;Honolulu,21.31,-157.86,-10;" +
      "Istanbul,41.01,28.98,3;Karachi,24.86,67.01,5;Kathmandu,27.72,85.32,5.75;Lagos,6.52,3.38,1;Lisbon,38.72,-9.14,0;" +
      "London,51.51,-0.13,0;Los Angeles,34.05,-118.24,-8;Madrid,40.42,-3.70,1;Mexico City,19.43,-99.13,-6;Miami,25.76,-80.19,-5;" +
      "Moscow,55.76,37.62,3;Nairobi,-1.29,36.82,3;New Delhi,28.61,77.21,5.5;New York,40.71,-74.01,-5;Paris,48.86,2.35,1;" +
      "Reykjavik,64.15,-21.94,0;Rome,41.90,12.50,1;Santiago,-33.45,-70.67,-4;Sao Paulo,-23.55,-46.63,-3;Seattle,47.61,-122.33,-8;" +
      "Seoul,37.57,126.98,9;Singapore,1.35,103.82,8;Stockholm,59.33,18.07,1;Sydney,-33.87,151.21,10;Tokyo,35.68,139.69,9;" +
      "Toronto,43.65,-79.38,-5;Vienna,48.21,16.37,1";
    static readonly City[] g_cities = Table.Split(';').Select(s => s.Split(',')).Select(f => new City(f[0],
      double.Parse(f[1], CultureInfo.InvariantCulture), double.Parse(f[2], CultureInfo.InvariantCulture), double.Parse(f[3], CultureInfo.InvariantCulture))).ToArray();

    City(string name, double latitude, double longitude, double timeZone) { Name = name; Latitude = latitude; Longitude = longitude; TimeZone = timeZone; }
    public string Name { get; }
    public double Latitude { get; }
    public double Longitude { get; }
    public double TimeZone { get; }

    public static int Cities() { return g_cities.Length; }
    public static City CityAt(int index) { return g_cities[index]; }

    public static City FindNearest(double latitude, double longitude)
    {
      double rad = Math.PI / 180;
      Func<City, double> angle = c => Math.Acos(Math.Max(-1, Math.Min(1, Math.Sin(latitude * rad) * Math.Sin(c.Latitude * rad)
        + Math.Cos(latitude * rad) * Math.Cos(c.Latitude * rad) * Math.Cos((longitude - c.Longitude) * rad))));
      // With only this short table, the nearest city can lie far from the given point, where the
      // host's much longer city list would give a closer one.
      return g_cities.OrderBy(angle).First();
    }
  }
}
