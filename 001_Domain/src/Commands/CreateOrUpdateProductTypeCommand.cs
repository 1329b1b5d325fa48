/*
 * Marks a ProductType-shaped object as an ICommand with no extra members.
 */
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class CreateOrUpdateProductTypeCommand : ProductType, ICommand
    {
    }
}
