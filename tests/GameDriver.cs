using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Runs the whole program in this process through the engine stand-in's player loop, on a
/// PlayerPrefs file of its own, and finds things by what the `screen` command prints. A restart is
/// another boot on the same file.
/// </summary>
public sealed class GameDriver : IDisposable
{
    /// <summary>
    /// A sprite (its element name) or a label (its text, line breaks and all) as `screen` prints
    /// it.
    /// </summary>
    public sealed class Shown
    {
        public string name;
        public bool isLabel;
        public float x;
        public float y;
        public bool isTouchTarget;
    }

    private static readonly Regex SHOWN_LINE = new Regex(@"^ *(?:sprite (\S+)|label ""(.*?)"") \((-?[\d.]+), (-?[\d.]+)\)( \[touch\])?$", RegexOptions.Multiline);

    public readonly string prefsFile = Path.Combine(Path.GetTempPath(), "e2e-" + Path.GetRandomFileName());
    public bool isRunning;

    public GameDriver()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        Environment.SetEnvironmentVariable("RANDOM_SEED", "1");
        Restart();
    }

    public void Restart()
    {
        PlayerLoop.Boot();
        isRunning = true;
    }

    public void Dispose()
    {
        File.Delete(prefsFile);
    }

    /// <summary>
    /// Runs the command lines and returns what they print.
    /// </summary>
    public string Do(params string[] commandLines)
    {
        StringWriter output = new StringWriter();
        foreach (string commandLine in commandLines)
        {
            isRunning = PlayerLoop.Execute(commandLine, output);
        }
        return output.ToString();
    }

    public string ScreenText()
    {
        return Do("screen");
    }

    public List<Shown> Screen()
    {
        return SHOWN_LINE.Matches(ScreenText()).Select(m => new Shown
        {
            name = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value.Replace("\\n", "\n"),
            isLabel = m.Groups[2].Success,
            x = float.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture),
            y = float.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture),
            isTouchTarget = m.Groups[5].Success,
        }).ToList();
    }

    public bool Shows(string name)
    {
        return Screen().Any(shown => shown.name == name);
    }

    /// <summary>
    /// The topmost (last printed) sprite or label of that name.
    /// </summary>
    public Shown Find(string name)
    {
        Shown found = Screen().LastOrDefault(shown => shown.name == name);
        if (found == null)
        {
            throw new InvalidOperationException("the screen shows no " + name + ":\n" + ScreenText());
        }
        return found;
    }

    /// <summary>
    /// The text of the label nearest to the sprite or label of that name, for values shown beside
    /// an icon.
    /// </summary>
    public string LabelNear(string name)
    {
        return Nearest(Find(name), shown => shown.isLabel && shown.name != name).name;
    }

    /// <summary>
    /// Taps the centre of the touch target nearest to the sprite or label of that name (the
    /// thing itself when it is one), the topmost of equally near ones, and waits for fades and
    /// tweens to settle.
    /// </summary>
    public void Tap(string name)
    {
        Shown target = Nearest(Find(name), shown => shown.isTouchTarget);
        Do("tap " + Format(target.x) + " " + Format(target.y), "wait 0.5");
    }

    /// <summary>
    /// Drags the touch target nearest to the thing of that name to (x, y) in four steps, then
    /// waits for tweens to settle.
    /// </summary>
    public void Drag(string name, float x, float y)
    {
        Shown from = Nearest(Find(name), shown => shown.isTouchTarget);
        Do("down " + Format(from.x) + " " + Format(from.y),
            "move " + Format((from.x + x) / 2) + " " + Format((from.y + y) / 2),
            "move " + Format(x) + " " + Format(y),
            "up " + Format(x) + " " + Format(y),
            "wait 0.5");
    }

    /// <summary>
    /// The topmost of the nearest things that pass the test.
    /// </summary>
    private Shown Nearest(Shown thing, Func<Shown, bool> test)
    {
        Shown nearest = null;
        float nearestDistance = float.MaxValue;
        foreach (Shown shown in Screen().Where(test))
        {
            float distance = Math.Abs(shown.x - thing.x) + Math.Abs(shown.y - thing.y);
            if (distance <= nearestDistance)
            {
                nearest = shown;
                nearestDistance = distance;
            }
        }
        return nearest;
    }

    private static string Format(float value)
    {
        return value.ToString("R", CultureInfo.InvariantCulture);
    }
}
