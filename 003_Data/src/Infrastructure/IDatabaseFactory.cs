/*
 * Declares Get for obtaining a QuanLySanXuatContext, plus Dispose from IDisposable.
 */
using System;
using Data.Models;

namespace Data.Infrastructure
{
    public interface IDatabaseFactory : IDisposable
    {
        QuanLySanXuatContext Get();
    }
}
