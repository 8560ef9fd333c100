/*
 * A user profile view model whose DataAnnotations attributes set the rules that a DataAnnotations
 * validation pass checks before the values are used.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ReportBuilderTool.Data.ViewModels
{
    
    public class AppUserViewModel
    {
        public string UserId { get; set; }
        [Required(ErrorMessage = "Email is Required.")]
        [EmailAddress(ErrorMessage = "Provide Valid Email Adress.")]
        [DataType(DataType.EmailAddress)]
        public string UserEmail { get; set; }
        [DataType(DataType.PhoneNumber)]
        [RegularExpression(@"^(\d)*$", ErrorMessage = "You Should Enter Numbers Only For Mobil Phone")]
        [StringLength(20, ErrorMessage = "FPhone number Must not Exced 20 digit")]
        public string UserPhoneNumber { get; set; }
        public string UserImage { get; set; }
        /// <summary>
        /// Allows letters, spaces and apostrophes; the lookahead rejects the exact value "Last
        /// Name". For example, "O'Brien" passes and "Last Name" fails.
        /// </summary>
        [RegularExpression(@"^((?!^Last Name$)[a-zA-Z '])+$", ErrorMessage = "you Must Enter Alphabet Characters only for First Name")]
        [StringLength(50, ErrorMessage = "First Name Must not Exced 50 char")]
        public string FirstName { get; set; }
        /// <summary>
        /// Uses the same name pattern but has no length limit, unlike the first and last names.
        /// </summary>
        [RegularExpression(@"^((?!^Last Name$)[a-zA-Z '])+$", ErrorMessage = "you Must Enter Alphabet Characters only for Middle Name")]
        public string MiddelName { get; set; }
        [RegularExpression(@"^((?!^Last Name$)[a-zA-Z '])+$", ErrorMessage = "you Must Enter Alphabet Characters only for Last Name")]
        [StringLength(50, ErrorMessage = "Last Name Must not Exced 50 char")]
        public string LastName { get; set; }
        public string UserGender { get; set; }
        public DateTime? UserDOB { get; set; }
        public int? UserAge { get; set; }
        public DateTime UserCreatedOn { get; set; }
        public DateTime UserUpdatedOn { get; set; }
    }
}
