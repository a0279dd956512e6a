// Stand-in for the CAD host's base of the Get* input classes: answers are read from the host's input queue (standard
// input), one line per prompt: "!" or end of input cancels, an empty line is Enter, "Name" or "Name=value" picks an option
// (a value that does not parse is refused and asked again).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
namespace Rhino.Input.Custom
{
  public partial class GetBaseClass : IDisposable
  {
    readonly List<CommandLineOption> _options = new List<CommandLineOption>();
    string _prompt = "";
    bool _acceptNothing, _acceptNumber, _acceptZero;
    CommandLineOption _option;
    internal double _number = RhinoMath.UnsetValue;
    GetResult _result = GetResult.NoResult;

    public void SetCommandPrompt(string prompt) { _prompt = prompt; }
    public void AcceptNothing(bool enable) { _acceptNothing = enable; }
    public void AcceptNumber(bool enable, bool acceptZero) { _acceptNumber = enable; _acceptZero = acceptZero; }

    public int AddOption(string englishOption) { return AddOption(englishOption, null); }
    public int AddOption(string englishOption, string englishOptionValue) { return Add(new CommandLineOption { EnglishName = englishOption, StringOptionValue = englishOptionValue }); }
    public int AddOptionToggle(string englishName, ref OptionToggle toggleValue) { return Add(new CommandLineOption { EnglishName = englishName, Toggle = toggleValue }); }
    public int AddOptionDouble(string englishName, ref OptionDouble numberValue) { return AddOptionDouble(englishName, ref numberValue, null); }
    /// <summary>
    /// The prompt argument is ignored here, while RhinoCommon shows it when asking for the option's
    /// number.
    /// </summary>
    public int AddOptionDouble(string englishName, ref OptionDouble numberValue, string prompt) { return Add(new CommandLineOption { EnglishName = englishName, Double = numberValue }); }
    public int AddOptionInteger(string englishName, ref OptionInteger intValue) { return Add(new CommandLineOption { EnglishName = englishName, Integer = intValue }); }
    public int AddOptionList(string englishOptionName, IEnumerable<string> listValues, int listCurrentIndex)
    {
      return Add(new CommandLineOption { EnglishName = englishOptionName, List = new List<string>(listValues).ToArray(), CurrentListOptionIndex = listCurrentIndex });
    }
    int Add(CommandLineOption option)
    {
      _options.Add(option);
      return option.Index = _options.Count;
    }
    public void ClearCommandOptions() { _options.Clear(); }
    public int AddOptionList(UI.LocalizeStringPair optionName, IEnumerable<UI.LocalizeStringPair> listValues, int listCurrentIndex) { return AddOptionList(optionName.English, System.Linq.Enumerable.Select(listValues, v => v.English), listCurrentIndex); }
    public int AddOptionColor(string englishName, ref OptionColor colorValue) { return Add(new CommandLineOption { EnglishName = englishName, Color = colorValue }); }
    string _default;
    public void SetDefaultString(string defaultValue) { _default = defaultValue; }
    public void SetCommandPromptDefault(string defaultValue) { _default = defaultValue; }
    /// <summary>Gets reading their answers now; the host runs one at a time.</summary>
    internal static int Reading;

    public CommandLineOption Option() { return _result == GetResult.Option ? _option : null; }
    public int OptionIndex() { return _result == GetResult.Option ? _option.Index : -1; }
    public double Number() { return _number; }
    public GetResult Result() { return _result; }
    internal GetResult SetResult(GetResult result) { return _result = result; }
    public Commands.Result CommandResult()
    {
      return _result == GetResult.Cancel || _result == GetResult.NoResult ? Commands.Result.Cancel : Commands.Result.Success;
    }

    /// <summary>Reads answers until one is accepted: an option, a number when accepted, or what <paramref name="parse"/> takes.</summary>
    internal GetResult Read(Func<string, bool> parse, GetResult parsed, Func<GetResult?> onEnter = null)
    {
      Reading++;
      try { return ReadAnswer(parse, parsed, onEnter); }
      finally { Reading--; }
    }
    GetResult ReadAnswer(Func<string, bool> parse, GetResult parsed, Func<GetResult?> onEnter)
    {
      while (true)
      {
        string line = RhinoApp.ReadLine();
        RhinoApp.WriteLine(_prompt + (!string.IsNullOrEmpty(_default) ? " <" + _default + ">" : "") + ": " + line);
        line = line?.Trim();
        if (line == null || line == "!") return _result = GetResult.Cancel;
        if (line.Length == 0) return _result = onEnter?.Invoke() ?? (_acceptNothing ? GetResult.Nothing : GetResult.Cancel);
        var picked = PickOption(line);
        if (picked == true) return _result = GetResult.Option;
        if (picked == null) { RhinoApp.WriteLine("Invalid answer: " + line); continue; }
        if (_acceptNumber && double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out _number))
          if (_number != 0 || _acceptZero) return _result = GetResult.Number;
          else { RhinoApp.WriteLine("Invalid answer: " + line); continue; }
        if (parse != null && parse(line)) return _result = parsed;
        RhinoApp.WriteLine("Invalid answer: " + line);
      }
    }

    /// <summary>Picks the option the line names; null when its value does not parse (the answer is refused).</summary>
    bool? PickOption(string line)
    {
      int eq = line.IndexOf('=');
      string name = (eq < 0 ? line : line.Substring(0, eq)).TrimStart('_').Trim(), value = eq < 0 ? null : line.Substring(eq + 1).Trim();
      var o = _options.Find(x => string.Equals(x.EnglishName, name, StringComparison.OrdinalIgnoreCase));
      if (o == null) return false;
      var inv = CultureInfo.InvariantCulture;
      if (o.Toggle != null)
        o.Toggle.CurrentValue = value == null ? !o.Toggle.CurrentValue : string.Equals(value, o.Toggle.OnValue, StringComparison.OrdinalIgnoreCase) || value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
      else if (o.Double != null && value != null)
      {
        if (!double.TryParse(value, NumberStyles.Float, inv, out double d)) return null;
        o.Double.CurrentValue = Math.Max(o.Double.Lower, Math.Min(o.Double.Upper, d));
      }
      else if (o.Color != null && value != null)
      {
        var rgb = value.Split(',').Select(s => int.TryParse(s, NumberStyles.Integer, inv, out int c) && c >= 0 && c <= 255 ? c : -1).ToArray();
        var named = System.Drawing.Color.FromName(value);
        if (rgb.Length == 3 && rgb.All(c => c >= 0)) o.Color.CurrentValue = System.Drawing.Color.FromArgb(rgb[0], rgb[1], rgb[2]);
        else if (named.IsKnownColor) o.Color.CurrentValue = named;
        else return null;
      }
      else if (o.Integer != null && value != null)
      {
        if (!int.TryParse(value, NumberStyles.Integer, inv, out int n)) return null;
        o.Integer.CurrentValue = Math.Max(o.Integer.Lower, Math.Min(o.Integer.Upper, n));
      }
      else if (o.List != null)
      {
        int i = value == null ? (o.CurrentListOptionIndex + 1) % o.List.Length : Array.FindIndex(o.List, s => string.Equals(s, value, StringComparison.OrdinalIgnoreCase));
        if (i < 0) return false;
        o.CurrentListOptionIndex = i;
      }
      _option = o;
      return true;
    }

    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    /// <summary>
    /// Empty in this stub; RhinoCommon's getter frees its native object here.
    /// </summary>
    protected virtual void Dispose(bool disposing) { }
  }
}
