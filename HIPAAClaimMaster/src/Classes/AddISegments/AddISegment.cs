/*
 * Base for the printable claim sections. Each subclass draws its part of the claim using the
 * form's claim data, fonts and printer, and moves the shared static vertical cursor mImageHeight
 * down as it goes. Paint runs a subclass's _Paint until it returns true, then skips it. A false
 * result means the section reached the page end and must be painted again on the next page.
 */
using System.Drawing;
using HIPAAUtilities;
using DynamicArrayNamespace;

#nullable enable

namespace HIPAAClaimMaster.Classes.AddISegments;
internal abstract class AddISegment
{
    /// <summary>
    /// Vertical cursor shared by every segment instance; each section draws at this height and
    /// moves it down.
    /// </summary>
    public static int mImageHeight = 11;
    protected AddIform addIform;
    protected HipaaGraphics? oPrinter;
    protected DynamicArray Claim;
    protected Pen DrawPen;
    protected Brush PaintBrush;
    protected Font HeaderFont;
    protected Font LabelFont;
    protected Font DataFont;
    protected bool alreadyPainted;

    protected abstract bool _Paint();

    protected AddISegment(AddIform frm)
    {
        addIform = frm;
        Claim = addIform.Claim;
        DrawPen = addIform.DrawPen;
        PaintBrush = addIform.PaintBrush;
        HeaderFont = addIform.HeaderFont;
        LabelFont = addIform.LabelFont;
        DataFont = addIform.DataFont;
        alreadyPainted = false;
    }

    /// <summary>
    /// Example: cursor 240 and length 20 give 260 &gt; 255, so the cursor resets to 10 and true
    /// tells the caller to break the page.
    /// </summary>
    protected static bool CheckForNewPage(int segmentLength)
    {
        if (mImageHeight + segmentLength <= 255)
            return false;
        mImageHeight = 10;
        return true;
    }

    public bool Paint()
    {
        if (alreadyPainted)
            return true;
        oPrinter = addIform.oPrinter;
        alreadyPainted = _Paint();
        return alreadyPainted;
    }

    protected void DrawLabel(string label, float xPos, float yPos)
    {
        oPrinter!.DrawString(label, LabelFont, PaintBrush, xPos, yPos);
    }

    protected void DrawLabel(string label, float xPos)
    {
        DrawLabel(label, xPos, mImageHeight);
    }

    protected void DrawText(string text, float xPos, float yPos)
    {
        oPrinter!.DrawString(text, DataFont, Brushes.Black, xPos, yPos);
    }

    protected void DrawText(string text, float xPos)
    {
        DrawText(text, xPos, mImageHeight);
    }
}
