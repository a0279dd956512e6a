using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace TelteRa.IPC
{
  /// <summary>
  /// Data shared by several processes through one file: a version guid on the first line, the data as
  /// JSON after it. Every write gives a new version, so a reader can tell a change by the guid alone.
  /// A write goes to a temporary file that then replaces the old one, so a reader never sees half a write.
  /// </summary>
  public class IPCDatabase<T> where T : class
  {
    readonly string path;
    readonly int size;

    public IPCDatabase(string path, int size)
    {
      this.path = path;
      this.size = size;
    }

    /// <summary>The version of the last write, or Guid.Empty when there is none.</summary>
    public Guid GetVersion()
    {
      Guid version;
      Read(out version, false);
      return version;
    }

    public T GetData()
    {
      Guid version;
      return GetData(out version);
    }

    /// <summary>The data and its version; null (and Guid.Empty) when the file is missing or unreadable.</summary>
    public T GetData(out Guid version)
    {
      return Read(out version, true);
    }

    /// <summary>Writes the data under a new version; data larger than the database's size is refused.</summary>
    public void SetData(T data)
    {
      var text = Guid.NewGuid().ToString("D") + "\n" + JsonConvert.SerializeObject(data);
      var bytes = Encoding.UTF8.GetBytes(text);
      if (bytes.Length > size)
        throw new InvalidOperationException("The data does not fit in the shared database (" + bytes.Length + " > " + size + " bytes).");
      var temp = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
      File.WriteAllBytes(temp, bytes);
      if (File.Exists(path))
        File.Replace(temp, path, null);
      else
        File.Move(temp, path);
    }

    T Read(out Guid version, bool withData)
    {
      version = Guid.Empty;
      try
      {
        using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete), Encoding.UTF8))
        {
          Guid read;
          if (!Guid.TryParse(reader.ReadLine(), out read))
            return null;
          var data = withData ? JsonConvert.DeserializeObject<T>(reader.ReadToEnd()) : null;
          version = read;
          return data;
        }
      }
      catch (IOException) { return null; }
      catch (UnauthorizedAccessException) { return null; }
      catch (JsonException) { return null; }
    }
  }
}
