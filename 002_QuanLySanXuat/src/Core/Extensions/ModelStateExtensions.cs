using System.Collections.Generic;
using System.Web.Mvc;
using Core.Common;

namespace Core.Extensions
{
    public static class ModelStateExtensions
    {
        /// <summary>
        /// Adds each result's message under its member name.
        /// </summary>
        public static void AddModelErrors(this ModelStateDictionary modelState, IEnumerable<ValidationResult> results)
        {
            foreach (var result in results)
                modelState.AddModelError(result.MemberName, result.Message);
        }
    }
}
