/*
 * Turns a 400 response deserialized as a User into per-field validation errors. Each non-empty
 * User string field checked here is parsed as a JSON array of messages and added to
 * FieldExceptions as an ApiFieldValidationException named after the field, in a fixed order from
 * Birthyear to Zipcode.
 */
using App.Core.Model;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;

namespace App.Core.Comm
{

    public class ApiValidationException : ApiException
    {
        public ApiValidationException(IRestResponse response)
            : base(response)
        {
            // FieldExceptions is set before any early return, so it is empty rather than null when
            // the response is untyped or has no data.
            FieldExceptions = new List<ApiFieldValidationException>();
            // Only a typed IRestResponse<User> carries field data; a plain response or one of
            // another type yields no field errors.
            var user = response as IRestResponse<User>;

            if (user == null || user.Data == null) return;

            if (!String.IsNullOrEmpty(user.Data.Birthyear))
            {
                // Example: a Birthyear value of ["too young","required"] becomes a Birthyear entry
                // with those two messages.
                var validations = RestSharp.SimpleJson.DeserializeObject<List<String>>(user.Data.Birthyear);
                FieldExceptions.Add(new ApiFieldValidationException("Birthyear", validations));
            }

            if (!String.IsNullOrEmpty(user.Data.Country))
            {
                var validations = RestSharp.SimpleJson.DeserializeObject<List<String>>(user.Data.Country);
                FieldExceptions.Add(new ApiFieldValidationException("Country", validations));
            }

            if (!String.IsNullOrEmpty(user.Data.Email))
            {
                var validations = RestSharp.SimpleJson.DeserializeObject<List<String>>(user.Data.Email);
                FieldExceptions.Add(new ApiFieldValidationException("Email", validations));
            }

            if (!String.IsNullOrEmpty(user.Data.FirstName))
            {
                var validations = RestSharp.SimpleJson.DeserializeObject<List<String>>(user.Data.FirstName);
                FieldExceptions.Add(new ApiFieldValidationException("FirstName", validations));
            }

            if (!String.IsNullOrEmpty(user.Data.Gender))
            {
                var validations = RestSharp.SimpleJson.DeserializeObject<List<String>>(user.Data.Gender);
                FieldExceptions.Add(new ApiFieldValidationException("Gender", validations));
            }

            if (!String.IsNullOrEmpty(user.Data.Language))
            {
                var validations = RestSharp.SimpleJson.DeserializeObject<List<String>>(user.Data.Language);
                FieldExceptions.Add(new ApiFieldValidationException("Language", validations));
            }

            if (!String.IsNullOrEmpty(user.Data.LastName))
            {
                var validations = RestSharp.SimpleJson.DeserializeObject<List<String>>(user.Data.LastName);
                FieldExceptions.Add(new ApiFieldValidationException("LastName", validations));
            }

            if (!String.IsNullOrEmpty(user.Data.Password))
            {
                var validations = RestSharp.SimpleJson.DeserializeObject<List<String>>(user.Data.Password);
                FieldExceptions.Add(new ApiFieldValidationException("Password", validations));
            }

            if (!String.IsNullOrEmpty(user.Data.Username))
            {
                var validations = RestSharp.SimpleJson.DeserializeObject<List<String>>(user.Data.Username);
                FieldExceptions.Add(new ApiFieldValidationException("Username", validations));
            }

            // Null or empty fields add nothing, so a response with only an Email error yields
            // exactly one entry.
            if (!String.IsNullOrEmpty(user.Data.Zipcode))
            {
                var validations = RestSharp.SimpleJson.DeserializeObject<List<String>>(user.Data.Zipcode);
                FieldExceptions.Add(new ApiFieldValidationException("Zipcode", validations));
            }
        }

        /// <summary>
        /// Holds entries only for fields that had messages, in the order checked above.
        /// </summary>
        public List<ApiFieldValidationException> FieldExceptions { get; set; }
    }
}
