/*
 * Holds one field name and its list of validation messages; ApiValidationException builds one for
 * each user field that failed.
 */
using System;
using System.Collections.Generic;

namespace App.Core
{
    public class ApiFieldValidationException : Exception
    {
        /// <summary>
        /// Errors starts as an empty list, and Field stays null.
        /// </summary>
        public ApiFieldValidationException()
        {
            Errors = new List<string>();
        }

        public ApiFieldValidationException(string field, List<string> errors)
        {
            Field = field;
            Errors = errors;
        }

        public string Field { get; set; }

        public List<string> Errors { get; set; }
    }
}
