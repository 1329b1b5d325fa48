/*
 * Lets a ProductType's fields pass as an ICommand, with no members added.
 */
using System.ComponentModel.DataAnnotations;
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class DeleteProductTypeCommand : ProductType, ICommand
    {
    }
}
