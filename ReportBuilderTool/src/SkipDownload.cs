using System;
/// <summary>
/// Do not include tagged items in model downloads
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class SkipDownload : Attribute {
}
