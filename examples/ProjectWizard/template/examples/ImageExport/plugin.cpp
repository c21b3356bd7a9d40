#include "plugin.h"

// Image export example: writes the selected image to a file.
