// Stand-in for Mono.Android (a helper over Android.Views for the host): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content.Res;
using Android.OS;
using Android.Widget;

namespace Android.Views
{
    /// <summary>Host helpers: print a view tree, find views by id name, tap a view.</summary>
    public static class ViewTreeDump
    {
        /// <summary>One line per view (indented by depth): type, #id-name, visibility when not visible, text/image/url.</summary>
        public static string Dump(View root, bool includeHidden = false)
        {
            var text = new StringBuilder();
            Write(text, root, 0, includeHidden);
            return text.ToString();
        }

        static void Write(StringBuilder text, View view, int depth, bool includeHidden)
        {
            if (view == null || (!includeHidden && view.Visibility != ViewStates.Visible))
            {
                return;
            }
            text.Append(' ', depth * 2).Append(Describe(view)).AppendLine();
            if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    Write(text, group.GetChildAt(i), depth + 1, includeHidden);
                }
            }
        }

        public static string Describe(View view)
        {
            var parts = new List<string> { view.GetType().Name };
            var name = view.IdName;
            if (name != null)
            {
                parts.Add("#" + name);
            }
            if (view.Visibility != ViewStates.Visible)
            {
                parts.Add("(" + view.Visibility.ToString().ToLowerInvariant() + ")");
            }
            if (!view.Enabled)
            {
                parts.Add("(disabled)");
            }
            if (view is CompoundButton compound)
            {
                parts.Add(compound.Checked ? "[x]" : "[ ]");
            }
            if (view is TextView textView && textView.Text.Length > 0)
            {
                parts.Add("\"" + textView.DisplayedText.Replace("\n", "\\n") + "\"");
            }
            else if (view is TextView hinted && hinted.Hint != null)
            {
                parts.Add("hint:\"" + hinted.Hint + "\"");
            }
            if (view is ImageView image && image.Drawable != null)
            {
                parts.Add("[" + image.Drawable + "]");
            }
            if (view is Android.Webkit.WebView web)
            {
                parts.Add("<" + (web.Url ?? "blank") + ">");
            }
            if (view.HasOnClickListeners)
            {
                parts.Add("(clickable)");
            }
            return string.Join(" ", parts);
        }

        /// <summary>The first view under root whose id has that Resource.Id name (any case when no exact match).</summary>
        public static View FindByIdName(View root, string idName)
        {
            var id = ResourceTable.Current.IdOf("id", idName);
            if (id == 0)
            {
                return null;
            }
            return root == null ? null : root.FindViewById(id);
        }

        /// <summary>Every view under root, depth first.</summary>
        public static IEnumerable<View> All(View root)
        {
            if (root == null)
            {
                yield break;
            }
            yield return root;
            if (root is ViewGroup group)
            {
                foreach (var child in group.Children)
                {
                    foreach (var view in All(child))
                    {
                        yield return view;
                    }
                }
            }
        }

        /// <summary>A tap on the view: down and up touch events at its centre (touch listeners, then click).</summary>
        public static bool Tap(View view)
        {
            var now = SystemClock.UptimeMillis();
            var x = Math.Max(0, view.Width / 2f);
            var y = Math.Max(0, view.Height / 2f);
            var down = MotionEvent.Obtain(now, now, MotionEventActions.Down, x, y, MetaKeyStates.None);
            var handled = view.DispatchTouchEvent(down);
            var up = MotionEvent.Obtain(now, now + 50, MotionEventActions.Up, x, y, MetaKeyStates.None);
            handled |= view.DispatchTouchEvent(up);
            return handled;
        }
    }
}
