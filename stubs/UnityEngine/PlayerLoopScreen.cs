// Stand-in for the Unity engine: the player loop's `screen` command, which prints what Futile's
// stage shows: each visible sprite's element name and each visible label's text, with its centre
// in stage coordinates, indented two spaces a level below the stage. A sprite or label is marked
// [touch] when it or its container is a single-touch target (a button). Invisible or fully
// transparent nodes and their subtrees are skipped; a label's line breaks print as \n.
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static partial class PlayerLoop
    {
        static partial void PrintScreen(TextWriter output)
        {
            PrintChildren(Futile.stage, 1, output);
        }

        private static void PrintChildren(FContainer container, int depth, TextWriter output)
        {
            for (int i = 0; i < container.GetChildCount(); i++)
            {
                FNode node = container.GetChildAt(i);
                if (!node.isVisible || node.alpha == 0)
                {
                    continue;
                }
                string mark = IsTouchTarget(node) || IsTouchTarget(container) ? " [touch]" : "";
                if (node is FSprite)
                {
                    FSprite sprite = (FSprite)node;
                    PrintLine(output, depth, "sprite " + sprite.element.name, node, sprite.localRect, mark);
                }
                else if (node is FLabel)
                {
                    FLabel label = (FLabel)node;
                    PrintLine(output, depth, "label \"" + label.text.Replace("\n", "\\n") + "\"", node, label.textRect, mark);
                }
                else if (node is FContainer)
                {
                    PrintChildren((FContainer)node, depth + 1, output);
                }
            }
        }

        private static bool IsTouchTarget(FNode node)
        {
            return node is FSingleTouchableInterface;
        }

        private static void PrintLine(TextWriter output, int depth, string what, FNode node, Rect localRect, string mark)
        {
            Vector2 centre = node.LocalToGlobal(new Vector2(localRect.x + localRect.width / 2, localRect.y + localRect.height / 2));
            output.WriteLine(new string(' ', 2 * depth) + what + " (" + Format(centre.x) + ", " + Format(centre.y) + ")" + mark);
        }

        /// <summary>
        /// At most one decimal, with no "-0".
        /// </summary>
        private static string Format(float value)
        {
            return ((float)System.Math.Round(value, 1) + 0f).ToString("0.#", CultureInfo.InvariantCulture);
        }
    }
}
