/*
 * Makes a PurchaseDetail instance usable as an ICommand with an empty body.
 */
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class DeletePurchaseDetailCommand : PurchaseDetail, ICommand
    {
    }
}
