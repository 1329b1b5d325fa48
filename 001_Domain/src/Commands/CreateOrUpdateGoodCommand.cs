/*
 * Carries a Good's fields as an ICommand, adding nothing beyond the model.
 */
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class CreateOrUpdateGoodCommand : Good, ICommand
    {
    }
}
