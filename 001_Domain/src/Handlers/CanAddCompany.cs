/*
 * Validates a single Company command by requiring a non-null DisplayName; the batch method throws
 * rather than validating.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Core.Common;
using Data.Infrastructure;
using Data.Repositories;
using Domain.Commands;
using Domain.Properties;

namespace Domain.Handlers
{
    public class CanAddCompany : IValidationHandler<CreateOrUpdateCompanyCommand>
    {
        private readonly ICompanyRepository companyRepository;

        public CanAddCompany(ICompanyRepository companyRepository, IUnitOfWork unitOfWork)
        {
            this.companyRepository = companyRepository;
        }

        /// <summary>
        /// Runs only when the result is enumerated; an empty DisplayName is not null and passes,
        /// and a failure is reported under the key Name.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(CreateOrUpdateCompanyCommand command)
        {
            if (command.DisplayName == null)
                yield return new ValidationResult("Name", string.Format(Resources.Name));
        }

        public IEnumerable<ValidationResult> ValidateRange(IEnumerable<CreateOrUpdateCompanyCommand> commands)
        {
            // Any call throws NotSupportedException, so several companies must go through Validate
            // one at a time.
            throw new System.NotSupportedException();
        }
    }
}
