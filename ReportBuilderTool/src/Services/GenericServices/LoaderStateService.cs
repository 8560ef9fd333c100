/*
 * Relays show and hide requests for a loading indicator to whatever handlers subscribe to its
 * events.
 */
using System;

namespace ReportBuilderTool.Services.GenericServices
{
	public class LoaderStateService
	{
		public event Action<string> OnShow;
		public event Action OnHide;

		public void Show(string text = null) => OnShow?.Invoke(text);
		public void Hide() => OnHide?.Invoke();
	}
}
