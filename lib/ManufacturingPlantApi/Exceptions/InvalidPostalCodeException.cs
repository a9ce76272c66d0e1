/*
 * Thrown when a looked-up postal code has no row in the loaded table; it keeps that code as text.
 */
using System;

namespace ManufacturingPlantApi.Exceptions
{
    public class InvalidPostalCodeException: Exception
    {
        public readonly string PostalCode;

        public InvalidPostalCodeException(string postalCode)
        {
            PostalCode = postalCode;
        }
    }
}
