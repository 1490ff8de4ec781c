/*
 * Callback signature that carries the new count of rows per page.
 */
namespace WH40kCharacterManager.io;

public delegate void HandleRowsPerPageChange(int newRowsPerPage);
