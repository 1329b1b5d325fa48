/*
 * Validates a purchase-detail create-or-update command and reports one problem when the detail
 * line has no description.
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
    public class CanAddPurchaseDetail : IValidationHandler<CreateOrUpdatePurchaseDetailCommand>
    {
        private readonly IPurchaseDetailRepository purchaseDetailRepository;
        public CanAddPurchaseDetail(IPurchaseDetailRepository purchaseDetailRepository, IUnitOfWork unitOfWork)
        {
            this.purchaseDetailRepository = purchaseDetailRepository;
        }
        /// <summary>
        /// As an iterator, this does nothing until the result is enumerated, and then it yields at
        /// most one ValidationResult.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(CreateOrUpdatePurchaseDetailCommand command)
        {
            // Only null fails here. An empty or blank Description passes, so for example "" is
            // accepted.
            if (command.Description == null)
            {
                yield return new ValidationResult("Name", string.Format(Resources.Name));
            }
        }
        /// <summary>
        /// Throws for every call, even with an empty list, so batches are not validated here.
        /// </summary>
        public IEnumerable<ValidationResult> ValidateRange(IEnumerable<CreateOrUpdatePurchaseDetailCommand> commands)
        {
            throw new System.NotSupportedException();
        }
    }
}
