using System;
using ReportBuilderTool.Data.Models;

namespace ReportBuilderTool.Services
{
    // The signed-in user's profile; pages that change it raise Changes so the App re-renders.
    public class UserProfileChanges
    {
        public AppUser User { get; set; }
        public event Action Changes;

        public void NotifyChanges() => Changes?.Invoke();
    }
}
