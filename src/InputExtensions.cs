/*
 * Adds two MVC helpers: one renders a MultiSelectList as labelled checkboxes for a view, and one
 * returns the signed-in user's name without its domain for a controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace TelerikMvcApplication1
{
    public static class InputExtensions
    {
        public static MvcHtmlString CheckBoxList(this HtmlHelper helper, string name, MultiSelectList items)
        {
            return CheckBoxList(helper, name, items, null);
        }

        /// <summary>
        /// Every checkbox gets the same name, so a posted form returns all ticked values under that
        /// one key. An empty list yields an empty string.
        /// </summary>
        public static MvcHtmlString CheckBoxList(this HtmlHelper helper, string name, MultiSelectList items, IDictionary<string, object> checkboxHtmlAttributes)
        {
            var sb = new System.Text.StringBuilder();
                foreach (var item in items)
                {
                    sb.Append("<div class=\"fields\"><label>");
                    var checkbox = new TagBuilder("input");
                    checkbox.MergeAttribute("type", "checkbox");
                    checkbox.MergeAttribute("name", name);
                    checkbox.MergeAttribute("value", item.Value);
                    if (item.Selected)
                        checkbox.MergeAttribute("checked", "checked");
                    // These are merged after type, name, value and checked and do not replace keys
                    // already set. They can add attributes such as a class, but cannot change
                    // those four.
                    if (checkboxHtmlAttributes != null)
                        checkbox.MergeAttributes(checkboxHtmlAttributes);

                    checkbox.SetInnerText(item.Text);

                    // Self-closing rendering writes only the input tag, so the visible text is
                    // appended after it inside the label.
                    sb.Append(checkbox.ToString(TagRenderMode.SelfClosing));
                    sb.Append(item.Text);
                    sb.Append("</label></div>");
                }

            return new MvcHtmlString(sb.ToString());
        }

        public static string GetUserName(this Controller controller)
        {
            var context = controller.HttpContext;
            //Return  UserName field
            var user = context.User;
            var userId = user.Identity.Name;
            //Strip off the Domain
            if(userId.Contains("\\"))
                userId = userId.Substring(userId.LastIndexOf("\\") + 1);

            return userId;
        }
    }
}
