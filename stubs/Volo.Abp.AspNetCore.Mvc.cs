// Stand-in for Volo.Abp.AspNetCore.Mvc, not served here: every IApplicationService class becomes a
// controller under api/{rootPath}/{kebab-case name}; invalid input answers 400, a KeyNotFoundException 404.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ActionConstraints;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Volo.Abp.Application.Services;
using Volo.Abp.Reflection;

namespace Volo.Abp.AspNetCore.Mvc;

public class AbpConventionalControllerFeatureProvider : ControllerFeatureProvider
{
    protected override bool IsController(TypeInfo typeInfo) =>
        !typeInfo.IsAbstract && typeof(IApplicationService).IsAssignableFrom(typeInfo);
}

/// <summary>
/// Routes as ABP does: CloaseAsync(id, input) is POST {service}/{id}/cloase, its input from the body.
/// </summary>
public class AbpServiceConvention(string rootPath) : IApplicationModelConvention
{
    public void Apply(ApplicationModel application)
    {
        foreach (var controller in application.Controllers)
        {
            var path = $"api/{rootPath}/{controller.ControllerType.Name.RemovePostFix("AppService").ToKebabCase()}";
            foreach (var action in controller.Actions)
            {
                var name = action.ActionMethod.Name.RemovePostFix("Async");
                // Only the Get, Update and Delete prefixes pick a verb here, and all else is POST;
                // ABP also maps prefixes such as Remove to DELETE and Put to PUT.
                var verb = name.StartsWith("Get") ? "GET" : name.StartsWith("Update") ? "PUT" : name.StartsWith("Delete") ? "DELETE" : "POST";
                var template = path + (action.Parameters.Any(p => p.ParameterName == "id") ? "/{id}" : "");
                if (name is not ("Get" or "GetList" or "Create" or "Update" or "Delete"))
                {
                    template += "/" + name.RemovePreFix("Get").ToKebabCase();
                }
                action.Selectors[0].AttributeRouteModel = new AttributeRouteModel { Template = template };
                action.Selectors[0].ActionConstraints.Add(new HttpMethodActionConstraint(new[] { verb }));
                foreach (var parameter in action.Parameters.Where(p => verb != "GET" && !TypeHelper.IsPrimitiveExtended(p.ParameterType)))
                {
                    parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
                }
            }
        }
    }
}

public class AbpActionFilter : IAsyncActionFilter
{
    public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
    {
        if (!context.ModelState.IsValid)
        {
            context.Result = new BadRequestObjectResult(context.ModelState);
            return;
        }
        var executed = await next();
        if (executed.Exception is KeyNotFoundException exception)
        {
            executed.Result = new NotFoundObjectResult(exception.Message);
            executed.ExceptionHandled = true;
        }
    }
}
