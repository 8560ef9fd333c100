using System;
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Services.Enums;

namespace ReportBuilderTool.Services.GenericServices
{
    // Toast messages: pages call Show, the PopUp component (rendered by App) shows them.
    public class PopUpService
    {
        public event Action<PopupStateType, string> OnShow;

        public void Show(PopupStateType type, string message) => OnShow?.Invoke(type, message);
    }

    // Message dialog (Ok / YesNo / Confirme) shown by the PopUp component; Callback runs on Ok/Yes.
    public class PopUpMessageService
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public EventCallback Callback { get; set; }
        public MessageModelType Type { get; private set; }

        public event Action OnShow;

        public void Show(MessageModelType type, string message, string title)
        {
            Type = type;
            Message = message;
            Title = title;
            OnShow?.Invoke();
        }
    }
}
