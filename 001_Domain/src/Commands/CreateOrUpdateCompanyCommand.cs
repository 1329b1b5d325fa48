/*
 * Wraps the Company model as an ICommand; it declares no members of its own.
 */
using System.ComponentModel.DataAnnotations;
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class CreateOrUpdateCompanyCommand : Company, ICommand
    {
    }
}
