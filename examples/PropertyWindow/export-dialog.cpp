#include "ExportDialog.h"

void ExportDialog::bindEvents()
{
	endDate.OnChange += event(&ExportDialog::OnEndDateChange);
	startDate.OnChange += event(&ExportDialog::OnStartDateChange);
}
