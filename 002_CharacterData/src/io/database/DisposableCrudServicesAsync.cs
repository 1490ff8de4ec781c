/*
 * Async GenericServices CRUD service made disposable: Dispose disposes the DbContext it was built
 * with, so that context must not be shared.
 */
using GenericServices.PublicButHidden;
using Microsoft.EntityFrameworkCore;
using System;

namespace CharacterData.io.database {
    public sealed class DisposableCrudServicesAsync : CrudServicesAsync, IDisposable {
        public DisposableCrudServicesAsync(DbContext context,
                                           IWrappedConfigAndMapper configAndMapper) : base(context, configAndMapper) {
        }

        public void Dispose() {
            Context.Dispose();
        }
    }
}
