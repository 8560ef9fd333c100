/*
 * Renders a claim held in a DynamicArray into page images and saves them as one file. Print picks
 * the 837 form from the claim type and the settings, works out the page count from the
 * service-line count, and draws the header plus that page's lines on each Letter-size image.
 * PrintCS lets a 276 or 277 document draw pages until it reports it is done. Both hand the images
 * to Save, which writes one PDF page or TIFF frame per image, and both dispose every image
 * afterwards, whether the save worked or not.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Classes;
using HIPAAPrinter;
using HIPAAPrinter.kernel837;
using HIPAAPrinter.kernelCS;
using HIPAAPrinter.templates837;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using ReportBuilderTool.Data.ViewModels.FormModels;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.SettingsOption;
using Serilog;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace ReportBuilderTool.Services.HippaPrinter
{
    // Draws a claim record with the HIPAAPrinter forms (837 paper forms, 276/277 documents) and writes
    // the pages as a PDF or TIFF under wwwroot/print; the result names the file as the browser asks for it.
    public class Printer
    {
        // Letter at the forms' 10 px/mm
        private const int PageWidth = 2159, PageHeight = 2794;
        /// <summary>
        /// Save uses this for both the folder on disk and the returned path, so the two stay in
        /// step.
        /// </summary>
        private const string PrintFolder = "print";

        private readonly DynamicArray _cols;
        private readonly string _name;
        private readonly Product _product;
        private readonly long _id;
        /// <summary>
        /// Read when the Printer is built, so later settings changes reach only Printers created
        /// afterwards.
        /// </summary>
        private readonly FormSettings _settings = OptionReader.GetOptions<FormSettings>(nameof(FormSettings));

        public Printer(DynamicArray cols, string name, Product product, long id, ClaimStatusProducts? claimStatusProducts = null)
        {
            _cols = cols;
            _name = name;
            _product = product;
            _id = id;
        }

        // 837 claim on its paper form
        public (bool IsSuccess, string Pdf, PrintFormatEnum? Format) Print()
        {
            var pages = new List<Image<Rgba32>>();
            try
            {
                if (_cols == null) return (false, null, null);
                // The flag is the inverse of useCalculatedValues and is set before the form is
                // created.
                RegistryWrapper.GetRegistryWrapper().SetValue("NoCalculatedValues", !_settings.useCalculatedValues);
                // Field 130 is read as the claim-type letter here, and field 131 below as the
                // service-line count.
                FormsType formType = FormType(_cols.Field(130).StringValue);
                HIPPAForms form = NewForm(formType);
                form.PrepareToPrintForm(_cols);
                // An empty or non-numeric count leaves serviceLines at 0, which still yields one
                // page below.
                int.TryParse(_cols.Field(131).StringValue, out int serviceLines);
                if (formType == FormsType.ub92) serviceLines++;
                form.ServiseLines = serviceLines;
                // Ceiling division: 25 lines at 10 per page gives (25+9)/10 = 3 pages. 0 lines
                // gives 0, which is raised to 1.
                form.MaxPage = Math.Max(1, (serviceLines + form.LinesPerPage - 1) / form.LinesPerPage);
                for (form.PageNumber = 1; form.PageNumber <= form.MaxPage; form.PageNumber++)
                {
                    // Each image is added to the list as soon as it is created, so the finally
                    // block disposes it even if drawing fails.
                    var page = new Image<Rgba32>(PageWidth, PageHeight);
                    pages.Add(page);
                    form.SetGraphics(page, _settings.printColor);
                    // ub04 is drawn at 0.95 scale, every other form at 1.
                    form.PaintForm(false, formType == FormsType.ub04 ? 0.95f : 1f);
                    form.WriteHeader(_cols);
                    int high = form.PageNumber * form.LinesPerPage;
                    for (int i = high - form.LinesPerPage + 1; i <= Math.Min(high, serviceLines); i++)
                        form.ExtractDetail(_cols, i);
                    form.oPrinter.DoMutations();
                }
                form.EndPrintForm();
                return Save(pages);
            }
            catch (Exception ex)
            {
                Log.Logger.Error($"Printing claim {_id} of {_product}: {ex.Message}");
                return (false, null, null);
            }
            finally
            {
                // Runs after Save returns, and Save has already read every image into the file.
                pages.ForEach(p => p.Dispose());
            }
        }

        // 276 request or 277 response document
        public (bool IsSuccess, string Pdf, PrintFormatEnum? Format) PrintCS(ClaimStatusProducts claimStatusProducts)
        {
            var pages = new List<Image<Rgba32>>();
            try
            {
                if (_cols == null) return (false, null, null);
                Font header = PrintForms.Arial.CreateFont(12 * 3.6f, FontStyle.Bold), label = PrintForms.Arial.CreateFont(8 * 3.6f),
                     data = PrintForms.Arial.CreateFont(8 * 3.6f, FontStyle.Bold), title = PrintForms.Arial.CreateFont(16 * 3.6f, FontStyle.Bold);
                // Any value other than _276 prints a 277 document.
                PrintFormCS document = claimStatusProducts == ClaimStatusProducts._276
                    ? new PrintForm276(_settings.printColor, header, label, data, title)
                    : new PrintForm277(_settings.printColor, header, label, data, title);
                document.SetRecord(_cols, _id);
                document.BeginPrint();
                bool done;
                // The do/while draws at least one page. PrintPage returning true marks the last
                // one.
                do
                {
                    var page = new Image<Rgba32>(PageWidth, PageHeight);
                    pages.Add(page);
                    document.SetGraphics(page, _settings.printColor);
                    done = document.PrintPage();
                    document.oPrinter.DoMutations();
                } while (!done);
                document.EndPrint();
                return Save(pages);
            }
            catch (Exception ex)
            {
                Log.Logger.Error($"Printing claim status {_id}: {ex.Message}");
                return (false, null, null);
            }
            finally
            {
                pages.ForEach(p => p.Dispose());
            }
        }

        /// <summary>
        /// The second collection reclaims objects whose finalizers ran during the wait.
        /// </summary>
        public void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        // the form of the settings when it is one for the claim's type (P, I, D), else the type's standard form
        private FormsType FormType(string claimType)
        {
            ClaimTypeEnum type = claimType == "I" ? ClaimTypeEnum.Institutional : claimType == "D" ? ClaimTypeEnum.Dental : ClaimTypeEnum.Professional;
            // The configured form applies only when its ClaimType matches this claim. For example,
            // ub92 configured for Institutional still leaves a dental claim on ada2012.
            if (_settings.FormType != null && _settings.ClaimType == type) return _settings.FormType.Value;
            return type == ClaimTypeEnum.Institutional ? FormsType.ub04 : type == ClaimTypeEnum.Dental ? FormsType.ada2012 : FormsType.cms1500_0212;
        }

        private HIPPAForms NewForm(FormsType formType)
        {
            FormSettings s = _settings;
            switch (formType)
            {
                case FormsType.cms1500:
                    return new CMS1500form(s.indLabFl, s.printColor, s.MedicalNDC, s.ShowNTE, s.showProcDesc, s.OnlyDifferentLineProviders,
                                           s.noPayToProviderInBox33CMS, !s.useCalculatedValues, s.CopyBillProvToFacilityCMS, s.ShowLoctionInBox32CMS);
                case FormsType.hcfa1500: return new HCFA1500form(s.indLabFl, s.printColor);
                case FormsType.ub04: return new UB04FaxForm(s.printColor, !s.useCalculatedValues, s.MedicalNDC, s.ShowRevenueCode, s.UB04ShowProcedureCodeDesc);
                case FormsType.ub92: return new UB92form(s.printColor);
                case FormsType.ada2000: return new ADA2000form(s.printColor);
                case FormsType.ada2004: return new ADA2004form(s.printColor);
                case FormsType.ada2006: return new ADA2006form(s.printColor);
                case FormsType.ada2012: return new ADA2012form(s.printColor);
                default:
                    // The default branch covers cms1500_0212, the Professional standard, and any
                    // FormsType value without its own case.
                    return new CMS1500_0212form(s.indLabFl, s.printColor, s.CopyBillProvToFacilityCMS, s.ShowLoctionInBox32CMS, s.useCalculatedValues,
                                                s.noPayToProviderInBox33CMS, s.MedicalNDC, s.ShowNTE, s.showProcDesc, s.OnlyDifferentLineProviders);
            }
        }

        private (bool, string, PrintFormatEnum?) Save(List<Image<Rgba32>> pages)
        {
            PrintFormatEnum format = _settings.PrintFormat;
            // Only the file part of the name, without its extension, is kept, e.g.
            // "claims/123.txt" becomes "123.pdf". The output therefore always lands directly in
            // the print folder, and an existing file with that name is replaced.
            string fileName = Path.GetFileNameWithoutExtension(_name) + (format == PrintFormatEnum.PDF ? ".pdf" : ".tiff");
            // Built from the current working directory, not from the host's content root.
            string folder = Path.Combine(Directory.GetCurrentDirectory(), "wwwroot", PrintFolder);
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, fileName);
            if (format == PrintFormatEnum.PDF)
            {
                using var document = new PdfDocument();
                document.Options.CompressContentStreams = _settings.CompressContentStreams;
                foreach (var image in pages)
                {
                    PdfPage page = document.AddPage();
                    // Every page is Letter, and the image is stretched to its full 612 × 792 point
                    // size.
                    page.Size = PdfSharp.PageSize.Letter;
                    using var png = new MemoryStream();
                    // Each page goes through an in-memory PNG because XImage is loaded from a
                    // stream.
                    image.SaveAsPng(png);
                    png.Position = 0;
                    using XGraphics graphics = XGraphics.FromPdfPage(page);
                    using XImage picture = XImage.FromStream(png);
                    graphics.DrawImage(picture, 0, 0, page.Width.Point, page.Height.Point);
                }
                document.Save(path);
            }
            else
            {
                using Image<Rgba32> tiff = pages[0].Clone();
                // The clone of the first page holds frame 1, and AddFrame copies each later page's
                // root frame into it. The clone therefore owns every frame, and disposing it
                // leaves the pages untouched.
                for (int i = 1; i < pages.Count; i++)
                    tiff.Frames.AddFrame(pages[i].Frames.RootFrame);
                tiff.SaveAsTiff(path);
            }
            // The returned path is relative to wwwroot and uses a forward slash, e.g.
            // "print/123.pdf".
            return (true, PrintFolder + "/" + fileName, format);
        }
    }
}
