using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.Mvc;

namespace rPlanControl.Controllers;

public class CommonController(IDataProtectionProvider protection) : Controller
{
    // The purpose under which ids are protected here and read back by WorkController.
    public const string IdPurpose = "rPlanControl.Id";

    // Answers the id protected, in a URL-safe form that the scripts add to an address as it is.
    [HttpPost]
    public string EncryptId(int id) => protection.CreateProtector(IdPurpose).Protect(id.ToString());
}
