#include "plugin.h"

// Image filter example: blurs the selected image.
