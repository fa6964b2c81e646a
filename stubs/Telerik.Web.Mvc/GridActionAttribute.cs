/*
 * Stand-in for the Telerik.Web.Mvc grid attribute, which no package registry serves. It holds only
 * what HomeController uses: [GridAction] on an action that serves grid data answers with the
 * action's view model as JSON, GET allowed.
 */
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var view = filterContext.Result as ViewResultBase;
            if (view != null)
            {
                filterContext.Result = new JsonResult { Data = view.Model, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
            }
        }
    }
}
