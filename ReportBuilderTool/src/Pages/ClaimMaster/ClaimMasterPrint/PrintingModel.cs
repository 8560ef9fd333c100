/*
 * Handles a GET for a ClaimMaster record by id, prints it through Printer and returns the
 * resulting file as image/tiff. It returns status 500 when printing fails or yields no file name.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Newtonsoft.Json;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.HippaPrinter;

namespace ReportBuilderTool.Pages.ClaimMaster.ClaimMasterPrint
{
    public class PrintingModel : PageModel
    {
        public IActionResult OnGet(long id)
        {
            var sql = new SqlToArray();
            string imgname = $"{id}PrintForm.tif";
            DynamicArrayNamespace.DynamicArray cols = sql.ItemFromSQL(id);
            var printer = new Printer(cols, imgname, Product.ClaimMaster, 0);          

            (bool IsSuccess, string Pdf, PrintFormatEnum? Format) result = printer.Print();

            string PDFName = result.Pdf;
            // The data source is disposed right after printing, before the result is checked.
            sql.Dispose();
            if (!result.IsSuccess || string.IsNullOrEmpty(PDFName))
                return StatusCode(500);
            return File(PDFName, "image/tiff");
        }
    }
}
