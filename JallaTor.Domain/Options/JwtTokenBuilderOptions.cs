/*
 * Token builder settings: an issuer and claim names, which start as an empty list rather than
 * null.
 */
namespace JallaTor.Domain.Options
{
    using System.Collections.Generic;

    public class JwtTokenBuilderOptions
    {
        public JwtTokenBuilderOptions()
        {
            this.ClaimNames = new List<string>();
        }

        public string Issuer { get; set; }

        public ICollection<string> ClaimNames { get; set; }
    }
}
